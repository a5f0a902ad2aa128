/*
 * Two public int indices, both zero until assigned, with no validation.
 */
using UnityEngine;
using UnityEngine.UI;

public class IndexPair
{
    public int FirstIndex;

    public int SecondIndex;
}
