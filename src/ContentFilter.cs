/*
 * Loads blocked words from a CSV table and checks text against them. OnInit reads each row's
 * "node" id and "des" word, wraps them in a DescribedNode and hands it to ComparePayload on the
 * singleton instance. ComparePayload stores the word in a dictionary keyed by id, which
 * ContainsBlockedWord then scans.
 */
using System.Collections.Generic;
using UnityEngine;

public class ContentFilter : Singleton<ContentFilter>
{
    private Dictionary<int, string> blockedWords = new Dictionary<int, string>();

    public bool ContainsBlockedWord(string text)
    {
        foreach (var item in blockedWords)
        {
            // Ordinal, case-sensitive substring match that stops at the first hit, so "bad" also
            // flags "badge".
            if (text.Contains(item.Value))
            {
                return true;
            }
        }
        
        return false;
    }

    public override void ComparePayload(EventHandlerBase handler)
    {
        base.ComparePayload(handler);
        DescribedNode node = (DescribedNode)handler;
        
        // On a duplicate id the first row's word is kept and only an error is logged.
        if (!blockedWords.ContainsKey(node.NodeId))
        {
            blockedWords.Add(node.NodeId, node.Description);
            return;
        }
        Debug.LogError("读表有问题，已有id");
    } 

    public override void OnInit(string tableName)
    {
        base.OnInit(tableName);

            ConfigTable5 table = new ConfigTable5();
            table.LoadCsvRowTable(tableName);
            
                for (int i = 0; i < table.RowCount(); i++)
            {
                var id = table.GetCell<int>(i, "node");
                var word= table.GetCell<string>(i, "des");
                var entry = new DescribedNode(id,word);
                Singleton<ContentFilter>.Instance.ComparePayload(entry);
            }
            Debug.Log("屏蔽字读表完成");
    }
}
