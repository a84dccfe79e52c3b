/*
 * Stores resource dependencies in serialized parallel lists: shared resource names, dependent
 * resource keys, and, at the same index as each key, a comma-joined string of its dependency
 * names. ConvertRelationDict turns the key and value lists into a name-to-list dictionary and
 * empties them, so GetDepends, GetRelation and Merge see only converted data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ResourceRelation : ScriptableObject
{
    private const char SEPERATOR = ',';
    [SerializeField]
    private List<string> m_shared_res = new List<string>();
    [SerializeField]
    private List<string> m_depend_res_key = new List<string>();
    [SerializeField]
    private List<string> m_depend_res_value = new List<string>();

    /// <summary>
    /// Not serialized; it is filled only by ConvertRelationDict and Merge.
    /// </summary>
    private Dictionary<string, List<string>> m_res_relation = new Dictionary<string, List<string>>();

    public ResourceRelation()
    {

    }

    public void Init()
    {
        // Clears the serialized lists only; the converted dictionary is kept.
        m_shared_res.Clear();
        m_depend_res_value.Clear();
        m_depend_res_key.Clear();
    }

    /// <summary>
    /// convert string to list
    /// </summary>
    /// <param name="long_str"></param>
    /// <returns></returns>
    private List<string> ConvertString2List(string long_str)
    {
        List<string> depend_list = null;
        // For example, "a,b" gives ["a", "b"], "a,,b" keeps an empty middle entry, and null or
        // empty gives an empty list.
        if (!string.IsNullOrEmpty(long_str))
        {
            depend_list = new List<string>(long_str.Split(SEPERATOR));
        }
        else
        {
            depend_list = new List<string>();
        }
        return depend_list;
    }

    public void ConvertRelationDict()
    {
        m_res_relation.Clear();
        // Needs at least as many values as keys; a key listed twice makes Dictionary.Add throw.
        for (int i = 0; i < m_depend_res_key.Count; i++)
        {
            string res_name = m_depend_res_key[i];
            string depend_list = m_depend_res_value[i];

            List<string> list = ConvertString2List(depend_list);

            m_res_relation.Add(res_name, list);
        }

        // Because the lists are cleared here, a second call leaves the dictionary empty.
        m_depend_res_key.Clear();
        m_depend_res_value.Clear();
    }

    public List<string> GetSharedRes()
    {
        return m_shared_res;
    }

    public List<string> GetDepends(string res_name)
    {
        // Returns the stored list itself, so edits made by the caller change the relation; unknown
        // names get a new empty list.
        if (m_res_relation.ContainsKey(res_name))
        {
            return m_res_relation[res_name];
        }
        else
        {
            return new List<string>();
        }
    }

    public Dictionary<string, List<string>> GetRelation()
    {
        return m_res_relation;
    }

    public void CopyContent(List<string> shared_res, List<string> depend_res_key, List<string> depend_res_value)
    {
        // Init runs first, so the content is replaced rather than appended.
        Init();
        m_shared_res.AddRange(shared_res);
        m_depend_res_key.AddRange(depend_res_key);
        m_depend_res_value.AddRange(depend_res_value);
    }

    public void Merge(ResourceRelation other_rr)
    {
        if (other_rr != null)
        {
            // Shared names are appended only when not already listed, using a linear Contains
            // check.
            for (int i = 0; i < other_rr.m_shared_res.Count; i++)
            {
                string atlas_name = other_rr.m_shared_res[i];
                if (!m_shared_res.Contains(atlas_name))
                {
                    m_shared_res.Add(atlas_name);
                }
            }

            foreach (string key in other_rr.m_res_relation.Keys)
            {
                // Keys already present win, and added lists are shared by reference with other_rr.
                if (!m_res_relation.ContainsKey(key))
                {
                    m_res_relation.Add(key, other_rr.m_res_relation[key]);
                }
            }
        }
    }
}
