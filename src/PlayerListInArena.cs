/*
 * Shows the arena's list of players and positions a scrolling camera over it. ShowPlayers sends a
 * new room-info request when there are no cached players or more than 30 seconds have passed since
 * the last one. Otherwise it draws the cached FightPlayerList at once. Drawing creates or reuses
 * one item per player, hides spare children, records the local player's info on ArenaScreen and,
 * after a short delay, moves the camera so that the player's own entry is in view.
 * DoOnShowPlayersFinish is invoked at the end of each draw.
 */
using UnityEngine;
using System.Collections.Generic;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using ProgressRequests;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class PlayerListInArena : MonoBehaviour
{
	public GameObject m_playerItemDemo;
	public Transform m_table;
	List<PlayerItemInArena> m_players = new List<PlayerItemInArena>();
    /// <summary>
    /// Minimum gap, in seconds of Time.time, between room-info requests.
    /// </summary>
    private float REQ_INTERVAL = 30f; //请求房间信息的最小时间间隔，单位秒

	public delegate void VoidDelegate();
	public VoidDelegate DoOnShowPlayersFinish;
	
    public void ShowPlayers()
	{
        if (!FightPlayerList.HasPlayers() || ReqTimeArrive())
        {
		    //先请求擂台赛信息（好友等级）
		    ArenaState.SetLastRequestTime(Time.time);
		    BareRequestTwo.Send();
        }
        else
        {
            DoShow();
        }
	}

    private bool ReqTimeArrive()
    {
        // For example, with the last request at 100 and Time.time at 131, 31 > 30 and a new
        // request is due.
        if (Time.time - ArenaState.GetLastRequestTime() > REQ_INTERVAL)
        {
            return true;
        }
        return false;
    }

    void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Zone_Room_Info_Response, ChallengeOneReqSuccess);
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.Zone_Room_Info_Response);
        //关闭界面时，屏蔽镜头触摸驱动
        transform.FindChild("CameraForArenaPlayerList").GetComponent<UICamera>().eventReceiverMask = 0;
    }
	
    void ChallengeOneReqSuccess(int result, object res)
    {
        // Clearing the time makes the next ShowPlayers request fresh data once Time.time exceeds
        // the interval.
        ArenaState.SetLastRequestTime(0f);
    }


    public void ReqSuccess()
    {
        DoShow();
    }
    private void DoShow()
    {
        CreateFittedAmountItems();
        InitPlayerItems();
        SetSelfInfo();
        // The move is delayed by 0.1 seconds because it reads player order and item bounds that
        // are not ready at this point.
        Invoke("MoveViewCamToFittedPos", 0.1f); //这个延迟是防止刚调用MoveViewCamToFittedPos时player(、hero)的info为空,导致运算的位置不对
        EnableViewCamEventReceive();
        if (DoOnShowPlayersFinish != null)
        {
            DoOnShowPlayersFinish();
        }
    }

    void CreateFittedAmountItems()
    {
        m_players.Clear();
		int childAmount = m_table.childCount;
        // Children are only ever added, never destroyed. Surplus children are hidden below, and
        // m_players holds only the active ones, in child order.
        int listAmount = FightPlayerList.CopyPlayers().Count;
        if (listAmount > childAmount)
        {
            for (int i = 0; i < listAmount - childAmount; i++)
            {
                GameObject go = UnityMiddleWare.InstantiateGameObject(m_playerItemDemo);
                go.transform.parent = m_table;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
            }
        }
        childAmount = m_table.childCount;
        for (int i = 0; i < childAmount; i++)
        {
            Transform child = m_table.GetChild(i);
            if (i >= listAmount)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.gameObject.SetActive(true);
                PlayerItemInArena item = child.GetComponent<PlayerItemInArena>();
                // Adds the item component to any child that does not have one.
                if (item == null)
                {
                    item = child.gameObject.AddComponent<PlayerItemInArena>();
                }
                m_players.Add(item);
            }
        }
    }

    void InitPlayerItems()
    {
		List<FightPlayerList.PlayerInfo> infos = FightPlayerList.CopyPlayers();
        for (int i = 0; i < m_players.Count; i++)
        {
            // Assumes the copied list is in the same order and length as the one used to build
            // m_players.
            m_players[i].Init(infos[i]);
        }
    }

    void SetSelfInfo()
    {
        ArenaScreen.Instance.SelfInfo = GetSelfInfo();
    }

	FightPlayerList.PlayerInfo GetSelfInfo()
    {
        foreach (PlayerItemInArena item in m_players)
        {
            // Returns null when no item carries the local role id.
            if (item.PlayerInfo.PlayerId == GameContext.Instance().RoleInfo.GetRoleId())
            {
                return item.PlayerInfo;
            }
        }
        return null;
    }

    void MoveViewCamToFittedPos()
    {
        transform.FindChild("CameraForArenaPlayerList").position = GetTargetPosOfViewCamMoving();
    }

    Vector3 GetTargetPosOfViewCamMoving()
    {
		bool ifWatchingMsg = FeatureSwitches.Instance().IsInitialized();
        if (ifWatchingMsg)
        {
            // When FeatureSwitches reports itself initialized, the camera always goes to the left
            // limit.
            return GetLeftLimitOfViewCam();
        }

        int myPos = GetMyPosOfThePlayers();
		// Players ranked among the first three, and also a rank of -1 when the order is not found,
		// start at the left edge.
		if(myPos < 3)
		{
			return GetLeftLimitOfViewCam();
		}
		else
		{
            Vector3 targetPos = GetRightLimitOfViewCam();
			// The camera moves left from the right edge by one item step for each player ranked
			// after this one. For example, with 10 players and myPos 5, it moves 10 - 1 - 5 = 4
			// steps.
			targetPos.x -= (m_players.Count - 1 - myPos)*GetDifferenceOfPosXBetweenItems();
			return targetPos;
		}
    }

    int GetMyPosOfThePlayers()
    {
        List<int> posList = new List<int>();
        foreach (PlayerItemInArena item in m_players)
        {
            posList.Add(item.PlayerInfo.Order);
        }
        posList.Sort();
        // The rank is the position of the player's own Order in the ascending list of all Orders,
        // or -1 if it is absent.
        return posList.IndexOf(ArenaScreen.Instance.SelfInfo.Order);
    }

	Vector3 GetLeftLimitOfViewCam()
	{
		Vector3 leftLimit = transform.FindChild("CameraForArenaPlayerList").position;
		// The left edge of the view is aligned with the table origin.
		leftLimit.x = m_table.position.x + GetWidthOfViewCam() / 2;
		return leftLimit;
	}

    float GetWidthOfViewCam()
    {
        Camera viewCam = transform.FindChild("CameraForArenaPlayerList").GetComponent<Camera>();
        // Orthographic half-height times the viewport and screen aspect ratios, times two, gives
        // the world-space view width. For example, size 1, a full viewport and a 1920x1080 screen
        // give about 3.56.
        float width = viewCam.orthographicSize * viewCam.rect.width / viewCam.rect.height * Screen.width / Screen.height * 2;
        return width;
    }

	Vector3 GetRightLimitOfViewCam()
	{
		Vector3 rightLimit = transform.FindChild("CameraForArenaPlayerList").position;
		float realWidth = NGUIMath.CalculateAbsoluteWidgetBounds(m_players[0].transform).size.x;
		float paddingNum = (float)(0.003125 * m_table.GetComponent<UITable>().padding.x) * 2;
		// The content width is the item count times the item width plus padding. Subtracting half
		// the view width aligns the view's right edge with the end of the content.
		rightLimit.x =  m_table.position.x + m_players.Count * (realWidth + paddingNum) - GetWidthOfViewCam() / 2;
		return rightLimit;
	}
	
    float GetDifferenceOfPosXBetweenItems()
    {
        Bounds bounds = NGUIMath.CalculateAbsoluteWidgetBounds(m_players[0].transform);
        float itemWidth = bounds.size.x;
        // The table padding is scaled by 0.003125 and counted on both sides of each item, the same
        // way as in GetRightLimitOfViewCam.
        double paddingX = 0.003125 * m_table.GetComponent<UITable>().padding.x;
        return (float)(itemWidth + paddingX*2);
    }
	
	void EnableViewCamEventReceive()
	{
		// Input stays off after OnDisable until a draw completes and restores the single-layer
		// mask.
		int layerMask = 1 << LayerMask.NameToLayer(EncodedStringCache.GetString128());
        transform.FindChild("CameraForArenaPlayerList").GetComponent<UICamera>().eventReceiverMask = layerMask;
	}
}
