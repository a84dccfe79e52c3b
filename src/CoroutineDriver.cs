/*
 * Instance builds a single persistent object on first use. BeginCoroutine gives each routine a new
 * id and runs it inside Run, which drops the id when the routine ends. EndCoroutine stops one
 * routine by its id, and ClearAllCoroutine stops all of them and forgets every id.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Runs coroutines for code that is not a MonoBehaviour itself; each one gets an id that stops it.
public class CoroutineDriver : MonoBehaviour
{
    private static CoroutineDriver s_instance;
    private readonly Dictionary<string, Coroutine> m_coroutines = new Dictionary<string, Coroutine>();
    private int m_next_id;

    public static CoroutineDriver Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject("CoroutineDriver");
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<CoroutineDriver>();
            }
            return s_instance;
        }
    }

    public string BeginCoroutine(IEnumerator routine)
    {
        // Ids count up as 1, 2, 3 and so on, turned into strings, so no id is handed out twice
        // during the object's life.
        string id = (++m_next_id).ToString();
        // The id is entered before the routine starts. If Run has already removed it by the time
        // StartCoroutine returns, the ContainsKey check stops a finished routine from being stored
        // again.
        m_coroutines[id] = null;
        Coroutine coroutine = StartCoroutine(Run(id, routine));
        if (m_coroutines.ContainsKey(id))
        {
            m_coroutines[id] = coroutine;
        }
        return id;
    }

    private IEnumerator Run(string id, IEnumerator routine)
    {
        yield return routine;
        m_coroutines.Remove(id);
    }

    public void EndCoroutine(string id)
    {
        Coroutine coroutine;
        // A null id, an unknown id, or the id of a routine that has already finished does nothing.
        if (id != null && m_coroutines.TryGetValue(id, out coroutine))
        {
            m_coroutines.Remove(id);
            // The entry is still null when the routine ends itself before StartCoroutine returns.
            // In that case there is no handle to stop.
            if (coroutine != null)
            {
                StopCoroutine(coroutine);
            }
        }
    }

    public void ClearAllCoroutine()
    {
        // Clearing the map first turns any later EndCoroutine on an old id into a no-op.
        // StopAllCoroutines also stops the Run wrappers, so their own Remove calls never run.
        m_coroutines.Clear();
        StopAllCoroutines();
    }
}
