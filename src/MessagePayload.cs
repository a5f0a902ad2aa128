/*
 * Holds the active flag and numeric amount carried by relayed game messages.
 */
using UnityEngine;

public class MessagePayload
{
    public bool IsActive;
    public float Amount;
}
