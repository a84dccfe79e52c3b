/*
 * Borrows a shared building object from ResourceManager by name, loading it first if it is not
 * cached, and parents it under this component to drive its bone-animation clips. One clip loops as
 * the idle state. PlayClickAnima plays a short clip, then a working clip, then returns to idle.
 * The object's original parent and active state are recorded when it is borrowed and restored in
 * OnDestroy, so the shared resource is handed back as it was found.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using SmoothMoves;
using Traps;
using Strings;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class BuildingInSmithy : MonoBehaviour
{
    /// <summary>
    /// Shared object owned by ResourceManager; this component only reparents it while alive.
    /// </summary>
    private GameObject m_buildingResource;
    private BoneAnimation m_animation;
    /// <summary>
    /// Parent and active flag the resource had before it was borrowed, put back in OnDestroy.
    /// </summary>
    private Transform mBuildingParent;
    private bool mBuildingActive;

    /// <summary>
    /// Set in Awake; used both for the cache lookup and to match names in the load callback.
    /// </summary>
    string BUILDING_RESOURCE_NAME = string.Empty;

    void Awake()
    {
        BUILDING_RESOURCE_NAME = EncodedStringCache.RP();
        SetRelatedResourceAndShow();
    }


    void SetRelatedResourceAndShow()
    {
        // A cached resource initializes at once; otherwise InitBuilding runs later from
        // OnLoadFinish.
        if (ResourceManager.Instance().HasResource(BUILDING_RESOURCE_NAME))
        {
            InitBuilding();
        }
        else
        {
            LoadResource();
        }
    }

    void InitBuilding()
    {
        if (ResourceManager.Instance().HasResource(BUILDING_RESOURCE_NAME))
        {
            m_buildingResource = ResourceManager.Instance().GetResource(BUILDING_RESOURCE_NAME) as GameObject;
            if (m_buildingResource != null)
            {
                // Recorded before ShowBuilding reparents the object, otherwise OnDestroy could not
                // restore it.
                mBuildingParent = m_buildingResource.transform.parent;
                mBuildingActive = m_buildingResource.activeSelf;
            }
            ShowBuilding();
            m_animation = transform.GetComponentInChildren<BoneAnimation>();
            // The idle clip loops at speed 1, while the click and working clips play once at speed
            // 2.
            if (m_animation[EncodedStringCache.nf()] != null)
            {
                m_animation[EncodedStringCache.nf()].speed = 1;
                m_animation[EncodedStringCache.nf()].wrapMode = WrapMode.Loop;
            }
            if (m_animation[EncodedStringCache.GetString111()] != null)
            {
                m_animation[EncodedStringCache.GetString111()].speed = 2;
                m_animation[EncodedStringCache.GetString111()].wrapMode = WrapMode.Once;
            }
            if (m_animation[EncodedStringCache.Rp()] != null)
            {
                m_animation[EncodedStringCache.Rp()].speed = 2;
                m_animation[EncodedStringCache.Rp()].wrapMode = WrapMode.Once;
            }

            PlayNormalAnima();
        }
    }

    void ShowBuilding()
    {
        m_buildingResource.SetActive(true);
        m_buildingResource.transform.parent = transform;
        m_buildingResource.transform.localScale = Vector3.one;
        Vector3 m_buildingResPos = Vector3.zero;
        m_buildingResPos.z = -30;
        m_buildingResource.transform.localPosition = m_buildingResPos;
    }

    void PlayNormalAnima()
    {
        if (m_animation != null)
        {
            m_animation.Stop();
            if (m_animation[EncodedStringCache.nf()] != null)
                m_animation.Play(EncodedStringCache.nf());
        }
    }

    void LoadResource()
    {
        ResourceEntry info = new ResourceEntry(ResourceType.SmAnimationBundle, BUILDING_RESOURCE_NAME);
        ResourceManager.Instance().LoadResources(new List<ResourceEntry>() { info }, OnLoadFinish);
    }

    /// <summary>
    /// Receives every loaded name; InitBuilding runs at most once, and only if this building's name
    /// is among them.
    /// </summary>
    private void OnLoadFinish(List<string> names)
    {
        foreach (var v in names)
        {
            if (v == BUILDING_RESOURCE_NAME)
            {
                InitBuilding();
                break;
            }
        }
    }

    public void PlayClickAnima()
    {
        StartCoroutine(DoPlayClickAnima());
    }

    /// <summary>
    /// Timeline: the click clip starts at once, the working clip after 0.5 s, and idle after a
    /// further 1.5 s. Each clip is checked before it is played, but the waits still run when
    /// m_animation is null.
    /// </summary>
    private IEnumerator DoPlayClickAnima()
    {
        if (m_animation != null)
        {
            m_animation.Stop();
            if (m_animation[EncodedStringCache.GetString111()] != null)
                m_animation.Play(EncodedStringCache.GetString111());
        }
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(PlayWorkingAnima());

    }

    private IEnumerator PlayWorkingAnima()
    {
        if (m_animation != null)
        {
            m_animation.Stop();
            if (m_animation[EncodedStringCache.Rp()] != null)
                m_animation.Play(EncodedStringCache.Rp());
        }
        yield return new WaitForSeconds(1.5f);
        PlayNormalAnima();
    }

    void OnEnable()
    {
        // With exactly one child the lookup or load path runs again; otherwise ShowBuilding
        // reattaches and resets the borrowed object, which requires m_buildingResource to be set
        // already.
        if (transform.childCount == 1)
        {
            SetRelatedResourceAndShow();
        }
        else
        {
            ShowBuilding();
        }
        PlayNormalAnima();
    }

    void OnDestroy()
    {
        // Moving the object back to its old parent keeps it from being destroyed along with this
        // object's children.
        if (m_buildingResource != null)
        {
            m_buildingResource.transform.parent = mBuildingParent;
            m_buildingResource.SetActive(mBuildingActive);
        }
    }
}
