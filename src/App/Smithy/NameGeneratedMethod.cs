/*
 * Runs pieces of the main scene: soldier models placed at random spots with a pool of reusable
 * name bars, a world boss model that reloads when its name changes, drifting clouds, a rotating
 * preview of nearby chat, and an energy countdown panel. MainSceneSoldierManager is a singleton
 * whose lists are shared state: PrepareNeedLoadSoldiers must run first, since it clears them,
 * fills the event templates and starts pre-creating name bars. Each loaded model then passes
 * through CreateSoldierDelegate into AddSoldierToScene. The MonoBehaviours register protocol
 * callbacks on Awake or OnEnable and remove them on OnDestroy or OnDisable.
 */
namespace App.Smithy{
public partial class MainSceneSoldierManager{
private const string NAME_BAR="MainsceneNameBanner";
/// <summary>
/// Name bar prefab, loaded from Resources on first need and then cloned by both GetFreeNameBar and
/// LoadNameBar.
/// </summary>
private UnityEngine.GameObject mNameBarDemo;
/// <summary>
/// Stays empty until PrepareNeedLoadSoldiers fills it, so GetRandomEventItem depends on that call
/// having run.
/// </summary>
private SoldierEvent[]m_arrEventItems=new SoldierEvent[0];
/// <summary>
/// Heroes grouped by player id; lookups match a hero's ConfigId against a soldier id.
/// </summary>
private System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<Traps.Hero>>mSoldiersInFight=new System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<Traps.Hero>>();
private System.Collections.Generic.List<SoldierObject>mSoldierObjs=new System.Collections.Generic.List<SoldierObject>();
/// <summary>
/// Soldiers whose models are still loading; CreateSoldierDelegate matches them by model name and
/// removes them once placed.
/// </summary>
private System.Collections.Generic.List<SoldierObject>mNeedLoadObjs=new System.Collections.Generic.List<SoldierObject>();
/// <summary>
/// Pool of name bars; a bar counts as free only while it is inactive and has no parent.
/// </summary>
private System.Collections.Generic.List<UnityEngine.GameObject>mNameBars=new System.Collections.Generic.List<UnityEngine.GameObject>();
/// <summary>
/// The constructor stores itself as the instance, so the first Instance call both creates and
/// registers the singleton.
/// </summary>
private MainSceneSoldierManager(){
m_instance=this;
}
private static MainSceneSoldierManager m_instance=null;
public static MainSceneSoldierManager Instance(){
if(m_instance==null){
return new MainSceneSoldierManager();
        
}
return m_instance;
        
}
/// <summary>
/// Rebuilds three event templates (walk 12s, idle 5s, attack 3s), clears all soldier state and
/// returns the names the caller must load. Example: four names start LoadNameBar(3), which grows
/// the pool to four bars, counting bars it already has.
/// </summary>
public System.Collections.Generic.List<string>PrepareNeedLoadSoldiers(){
SoldierEvent walkEvent=new SoldierEvent();
walkEvent.Type=SoldierEventType.Walk;
walkEvent.Duration=12f;
SoldierEvent idleEvent=new SoldierEvent();
idleEvent.Type=SoldierEventType.Idle;
idleEvent.Duration=5f;
SoldierEvent attackEvent=new SoldierEvent();
attackEvent.Type=SoldierEventType.Attack;
attackEvent.Duration=3f;
m_arrEventItems=new SoldierEvent[]{walkEvent,idleEvent,attackEvent};
mSoldiersInFight.Clear();
mSoldierObjs.Clear();
mNeedLoadObjs.Clear();
System.Collections.Generic.List<string>needLoadNames=InitNeedLoadSoldiers();
// The coroutine runs over later frames and this returns at once; with no names lastIndex is -1 and
// no bar is made.
CoroutineDriver.Instance.BeginCoroutine(LoadNameBar(needLoadNames.Count-1));
return needLoadNames;
        
}
// A changed fight team drops the cached in-fight soldiers; the next PrepareNeedLoadSoldiers rebuilds them.
public void ResetFightSoldiers(){
mSoldiersInFight.Clear();
}
private System.Collections.Generic.List<string>InitNeedLoadSoldiers(){
System.Collections.Generic.List<string>needLoadNames=new System.Collections.Generic.List<string>();
return needLoadNames;
        
}
/// <summary>
/// Takes the first free bar in pool order, or clones, hides and pools a new one. The caller parents
/// and shows it; HideSoldiersAndNameBars makes it free again.
/// </summary>
public UnityEngine.GameObject GetFreeNameBar(){
UnityEngine.GameObject nameBar=null;
for(int i=0;i<mNameBars.Count;i++){
// The parent check keeps a hidden bar that is still attached to a soldier from being handed out
// twice.
if(mNameBars[i]!=null&&!mNameBars[i].activeInHierarchy&&mNameBars[i].transform.parent==null)
{
nameBar=mNameBars[i];
break;
            
}
}
if(nameBar==null)
{
if(mNameBarDemo==null)
{
mNameBarDemo=UnityEngine.Resources.Load(Strings.EncodedStringCache.GetNameBarPrefabPath())as UnityEngine.GameObject;
            
}
nameBar=UnityMiddleWare.InstantiateGameObject(mNameBarDemo);
nameBar.SetActive(false);
mNameBars.Add(nameBar);
// Pooled bars survive scene loads, so the references held in mNameBars stay valid.
UnityEngine.Object.DontDestroyOnLoad(nameBar);
        
}
return nameBar;
        
}
// Pools a hidden name bar for each soldier to load (indexes lastIndex down to 0), one a frame.
private System.Collections.IEnumerator LoadNameBar(int lastIndex){
// Starts at the current pool size so existing bars count. Example: pool of 2 and lastIndex 4
// creates bars 2, 3 and 4 over three frames.
for(int i=mNameBars.Count;i<=lastIndex;i++){
if(mNameBarDemo==null)
{
mNameBarDemo=UnityEngine.Resources.Load(Strings.EncodedStringCache.GetNameBarPrefabPath())as UnityEngine.GameObject;
}
UnityEngine.GameObject nameBar=UnityMiddleWare.InstantiateGameObject(mNameBarDemo);
nameBar.SetActive(false);
mNameBars.Add(nameBar);
UnityEngine.Object.DontDestroyOnLoad(nameBar);
// Yielding spreads instantiation across frames, one bar per frame.
yield return null;
}
}
public void ReturnNameBar(UnityEngine.GameObject nameBar){
        
}
public void ShowSoldierModels(){
for(int i=0;i<mSoldierObjs.Count;i++){
if(mSoldierObjs[i].model!=null)
{
mSoldierObjs[i].model.SetActive(true);
        
}
}
        
}
/// <summary>
/// Unparenting and deactivating puts each bar back into the free state that GetFreeNameBar looks
/// for.
/// </summary>
public void HideSoldiersAndNameBars(){
for(int i=0;i<mNameBars.Count;i++){
mNameBars[i].transform.parent=null;
mNameBars[i].SetActive(false);
        
}
for(int j=0;j<mSoldierObjs.Count;j++){
if(mSoldierObjs[j].model!=null)
{
mSoldierObjs[j].model.SetActive(false);
        
}
}
        
}
/// <summary>
/// True only when the player has an entry and one of its heroes has a ConfigId equal to soldierid.
/// </summary>
private bool IsContainPlayersSoldierByID(int playerid,int soldierid){
if(mSoldiersInFight.ContainsKey(playerid))
{
for(int i=0;i<mSoldiersInFight[playerid].Count;i++){
if(mSoldiersInFight[playerid][i].ConfigId()==soldierid)
{
return true;
            
}
}
    
}
else
{
return false;
    
}
return false;
        
}
/// <summary>
/// Callback for a finished model load. It places the model for the first pending entry with that
/// model name and drops the entry; an empty name or null model only logs an error.
/// </summary>
private void CreateSoldierDelegate(string model_name,UnityEngine.GameObject model){
if(!string.IsNullOrEmpty(model_name)&&model!=null)
{
SoldierObject soldierObj=null;
for(int i=0;i<mNeedLoadObjs.Count;i++){
if(mNeedLoadObjs[i].modelName==model_name)
{
soldierObj=mNeedLoadObjs[i];
AddSoldierToScene(model,soldierObj);
break;
            
}
}
// Removing after the loop avoids changing the list while iterating it; with no match soldierObj
// stays null and Remove searches for a null entry instead.
mNeedLoadObjs.Remove(soldierObj);
    
}
else
{
UnityMiddleWare.LogError(Strings.EncodedStringCache.GetSoldierLoadErrorText());
    
}
        
}
private bool hasModel(int playerid,int soldierid){
for(int i=0;i<mSoldierObjs.Count;i++){
if(mSoldierObjs[i].playerid==playerid&&mSoldierObjs[i].soldierid==soldierid)
{
return true;
        
}
}
return false;
        
}
private Traps.Hero GetQMSoldierFromList(int playerid,int soldierid){
if(mSoldiersInFight.ContainsKey(playerid))
{
for(int i=0;i<mSoldiersInFight[playerid].Count;i++){
if(mSoldiersInFight[playerid][i].ConfigId()==soldierid)
{
return mSoldiersInFight[playerid][i];
            
}
}
    
}
else
{
return null;
    
}
return null;
        
}
/// <summary>
/// Arguments run soldier id then player id, the reverse of hasModel and GetQMSoldierFromList.
/// </summary>
private UnityEngine.GameObject GetModelFromList(int soldierID,int playerID){
for(int i=0;i<mSoldierObjs.Count;i++){
if(mSoldierObjs[i].playerid==playerID&&mSoldierObjs[i].soldierid==soldierID)
{
return mSoldierObjs[i].model;
        
}
}
return null;
        
}
/// <summary>
/// Parents the model under the scene's soldier root and lifts it so its anchor node sits at local y
/// 0, then adds up to 25 units of random height. The model is recorded and shown only when the root
/// exists. It needs both the scale node and the anchor node as children, since FindChild results
/// are used without a null check.
/// </summary>
private void AddSoldierToScene(UnityEngine.GameObject model,SoldierObject soldierObj){
// x is drawn between the scene's minimum x plus 200 and its maximum x.
float posX=UnityEngine.Random.Range(MainSceneManager.GetInstance().GetMinScenePoint().x+200f,MainSceneManager.GetInstance().GetMaxScenePoint().x);
float posY=0f;
if(model!=null)
{
UnityEngine.GameObject soldierRoot=MainSceneManager.GetInstance().GetSoldierRoot();
if(soldierRoot!=null)
{
soldierObj.model=model;
mSoldierObjs.Add(soldierObj);
model.transform.parent=soldierRoot.transform;
int posZ=UnityEngine.Random.Range(-1,-100);
UnityEngine.Vector3 localPos=new UnityEngine.Vector3(posX,posY,posZ);
model.transform.localPosition=localPos;
model.name=soldierObj.modelName;
model.transform.localScale=UnityEngine.Vector3.one;
model.transform.FindChild(Strings.EncodedStringCache.GetSoldierScaleNodeName()).localScale=new UnityEngine.Vector3(0.45f,0.45f,0.45f);
UnityEngine.Vector3 anchorPos=model.transform.FindChild(Strings.EncodedStringCache.GetSoldierAnchorNodeName()).position;
anchorPos=UnityMiddleWare.WorldToLocalPoint(soldierRoot.transform,anchorPos);
// Example: anchor found at local y 40 while the model is at y 0 gives offset -40, so the model
// moves to y -40 and the anchor to y 0.
float offsetY=localPos.y-anchorPos.y;
localPos.y+=offsetY;
float randomY=UnityEngine.Random.Range(-25f,25f);
localPos.y+=randomY;
// Ties depth to the random height: randomY 10 gives z -15 and randomY -20 gives z -45, so z always
// falls between -50 and 0.
float depth=randomY-25f;
localPos.z=depth;
model.transform.localPosition=localPos;
MainSceneSoldierBehaviour behaviour=model.AddComponent<MainSceneSoldierBehaviour>();
// Gets null when the player has no entry in mSoldiersInFight.
behaviour.Soldier=GetQMSoldierFromList(soldierObj.playerid,soldierObj.soldierid);
model.SetActive(true);
    
}
    
}
else
{
UnityMiddleWare.LogError(Strings.EncodedStringCache.GetSoldierModelNullErrorText());
    
}
        
}
/// <summary>
/// Unloads the resource by model name, then destroys the instance at once instead of at frame end.
/// </summary>
private void RemoveModel(SoldierObject soldier){
Traps.ResourceManager.Instance().UnloadResource(soldier.modelName);
UnityEngine.Object.DestroyImmediate(soldier.model);
        
}
public SoldierEvent GetRandomEventItem(){
int index=UnityMiddleWare.Random(0,m_arrEventItems.Length);
return m_arrEventItems[index];
        
}
/// <summary>
/// Pairs a player and soldier id with the model name to load; model stays null until
/// AddSoldierToScene sets it.
/// </summary>
private class SoldierObject{
public int playerid;
public int soldierid;
public string modelName;
public UnityEngine.GameObject model;
public SoldierObject(int _playerid,int _soldierid,UnityEngine.GameObject _model,string _modelName){
playerid=_playerid;
soldierid=_soldierid;
model=_model;
modelName=_modelName;
        
}
    
}
    
}
}
/// <summary>
/// Shows the world boss model under this NPC, reloading it whenever the name from WorldBossManager
/// differs from the one last seen, and re-running OnEnable when an enter-world-boss response
/// succeeds.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class MainSceneWorldBossBehaviour:MainSceneNPCBehaviour{
private UnityEngine.Collider mCollider;
/// <summary>
/// Realtime of the last enable; presses within 0.3 seconds of it are not passed to the root script.
/// </summary>
private float mEnableTime;
private bool mIsWorldBossChange;
private UnityEngine.GameObject mModel;
private SmoothMoves.BoneAnimation mAnimation;
private string mWorldBossModelName=string.Empty;
/// <summary>
/// Name of the replaced model, kept so OnLoadFinish can unload its resource after the swap.
/// </summary>
private string mOldModelName=string.Empty;
void Awake(){
Display.HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Zone_EnterWorldBoss_Response,new Display.ProtocolHandlerBase.ProtocolDelegate(EnterWorldBossRespone));
    
}
/// <summary>
/// Example: on the first enable the stored name is empty, so any non-empty manager name marks a
/// change and, with no model yet, starts a load. A later enable with the same name and a model
/// skips loading and only resumes the animation.
/// </summary>
protected override void OnEnable(){
mEnableTime=Display.TimeScale.RealtimeSinceStartup();
if(!mWorldBossModelName.Equals(App.Smithy.WorldBossManager.Instance().GetWorldBossModelName()))
{
mIsWorldBossChange=true;
mOldModelName=mWorldBossModelName;
    
}
else
{
mIsWorldBossChange=false;
    
}
mWorldBossModelName=App.Smithy.WorldBossManager.Instance().GetWorldBossModelName();
// The request uses the manager's name, the same value just stored in mWorldBossModelName.
if((!mWorldBossModelName.Equals(string.Empty)&&mIsWorldBossChange)||mModel==null)
{
Traps.ResourceEntry resBundle=new Traps.ResourceEntry(Traps.ResourceType.SmAnimation,App.Smithy.WorldBossManager.Instance().GetWorldBossModelName());
System.Collections.Generic.List<Traps.ResourceEntry>loadResList=new System.Collections.Generic.List<Traps.ResourceEntry>(){resBundle};
Traps.ResourceManager.Instance().LoadResources(loadResList,OnLoadFinish);
    
}
if(mAnimation!=null)
{
mAnimation.Play();
    
}
    
}
/// <summary>
/// Ignores batches without the current name, such as a load finishing after another change.
/// Otherwise it destroys the old model, unloads the old resource and builds the new one at zero
/// offset and unit scale. Drag and press always go to the collider; click only while mItem is
/// visible.
/// </summary>
protected override void OnLoadFinish(System.Collections.Generic.List<string>loadName){
if(loadName.Contains(mWorldBossModelName))
{
if(mModel!=null)
{
UnityEngine.Object.DestroyImmediate(mModel);
mModel=null;
if(!string.IsNullOrEmpty(mOldModelName))
{
Traps.ResourceManager.Instance().UnloadResource(mOldModelName);
    
}
    
}
mModel=Traps.ResourceManager.Instance().InstantiateResource(mWorldBossModelName);
if(mModel!=null)
{
mModel.transform.parent=this.transform;
mModel.transform.localPosition=UnityEngine.Vector3.zero;
mModel.transform.localScale=UnityEngine.Vector3.one;
mModel.SetActive(true);
mCollider=UnityMiddleWare.GetComponentInChildren<UnityEngine.Collider>(mModel,true);
if(mCollider!=null)
{
UIEventListener.Get(mCollider.gameObject).onDrag=this.OnDragv;
UIEventListener.Get(mCollider.gameObject).onPress=this.OnPressv;
if(mItem.IsVisible)
{
UIEventListener.Get(mCollider.gameObject).onClick=this.OnClickv;
            
}
    
}
mAnimation=UnityMiddleWare.GetComponentInChildren<SmoothMoves.BoneAnimation>(mModel,true);
if(mAnimation!=null)
{
mAnimation.Play();
    
}
    
}
    
}
        
}
protected override void LocateOver(){
base.LocateOver();
        
}
/// <summary>
/// On release a stopped animation crossfades back to its clip. Presses inside the first 0.3 seconds
/// after enable are then dropped; later presses and releases go to the root script.
/// </summary>
protected override void OnPressv(UnityEngine.GameObject go,bool isPress){
if(isPress)
{
    
}
else if(mAnimation!=null&&!mAnimation.isPlaying)
{
mAnimation.CrossFade(Strings.EncodedStringCache.GetString248());
    
}
if(Display.TimeScale.RealtimeSinceStartup()-mEnableTime<=0.3f)
{
return;
    
}
if(App.Smithy.MainSceneManager.GetInstance().GetRootScript()!=null)
{
App.Smithy.MainSceneManager.GetInstance().GetRootScript().Press(isPress);
    
}
        
}
/// <summary>
/// Restarts the crossfade whenever the animation has stopped, so the model keeps animating.
/// </summary>
private void Update(){
if(mAnimation!=null&&!mAnimation.isPlaying)
{
mAnimation.CrossFade(Strings.EncodedStringCache.GetString248());
    
}
        
}
/// <summary>
/// Only a zero result on an active object reruns OnEnable to pick up a new boss model.
/// </summary>
private void EnterWorldBossRespone(int resultID,object res){
if(resultID==0&&this.gameObject.activeInHierarchy)
{
OnEnable();
    
}
        
}
void OnDestroy(){
Display.HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.Zone_EnterWorldBoss_Response,new Display.ProtocolHandlerBase.ProtocolDelegate(EnterWorldBossRespone));
    
}

}
/// <summary>
/// Moves each child of the cloud parent sideways at its own random speed and respawns it off screen
/// with a new speed once it passes the far edge.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class SkyController:UnityEngine.MonoBehaviour{
private UnityEngine.Transform mCloudParent;
/// <summary>
/// These screen sizes are replaced in Awake by GameConstant.AutoScreenSize.
/// </summary>
private float mScreenWidth=UnityEngine.Screen.width;
private float mScreenHeight=UnityEngine.Screen.height;
/// <summary>
/// 1 moves clouds right and -1 left; the start position and the out-of-screen test both read it.
/// </summary>
private int mDirection=1;
private UnityEngine.Transform[]mClouds=new UnityEngine.Transform[0];
private float[]mSpeeds=new float[0];
/// <summary>
/// Needs the cloud parent child to exist; every cloud under it gets a starting speed from 2 to 8
/// units per second.
/// </summary>
void Awake(){
mCloudParent=this.transform.FindChild(Strings.EncodedStringCache.GetCloudParentName());
mScreenWidth=GameConstant.AutoScreenSize.x;
mScreenHeight=GameConstant.AutoScreenSize.y;
mClouds=new UnityEngine.Transform[mCloudParent.childCount];
mSpeeds=new float[mCloudParent.childCount];
for(int i=0;i<mCloudParent.childCount;i++){
mClouds[i]=mCloudParent.GetChild(i);
mSpeeds[i]=GetRandomSpeed();
    
}
    
}
void OnEnable(){
    
}
/// <summary>
/// Indexes past the cloud array are ignored.
/// </summary>
private void CreateCloud(int index){
if(index<mClouds.Length)
{
mSpeeds[index]=GetRandomSpeed();
mClouds[index].transform.localPosition=GetRandomStartPosition();
    
}
        
}
/// <summary>
/// Example with direction 1 and a 1280 by 720 screen: y falls between 250 and 260, x between -1040
/// and -940, z between -4 and -1.
/// </summary>
private UnityEngine.Vector3 GetRandomStartPosition(){
UnityEngine.Vector3 pos=UnityEngine.Vector3.zero;
pos.y=UnityEngine.Random.Range(250f,mScreenHeight/2-100);
pos.z=UnityEngine.Random.Range(-4f,-1f);
if(mDirection==1)
{
pos.x=UnityEngine.Random.Range(-mScreenWidth/2-400,-mScreenWidth/2-300);
    
}
else
{
pos.x=UnityEngine.Random.Range(mScreenWidth/2+400,mScreenWidth/2+300);
    
}
return pos;
        
}
private float GetRandomAlpha(){
return UnityEngine.Random.Range(0.7f,1.1f);
        
}
private float GetRandomSpeed(){
return UnityEngine.Random.Range(2f,8f);
        
}
/// <summary>
/// Takes localScale.x as the cloud's width. Example: screen width 1280 and scale 200 give distance
/// 100 + 640 + 200 + 100 = 1040, so a rightward cloud counts as gone once x reaches 1040.
/// </summary>
private bool CalculateCloudMoveOutScreen(UIWidget texture){
float halfCloudWidth=texture.transform.localScale.x/2;
float offset=mScreenWidth/2+200;
float localPosX=texture.transform.localPosition.x;
float distance=halfCloudWidth+offset+100;
if(mDirection==-1)
{
if(-distance>=localPosX)
{
return true;
    
}
else
{
return false;
    
}
    
}
if(distance<=localPosX)
{
return true;
    
}
else
{
return false;
    
}
    
}
/// <summary>
/// Each cloud needs a UIWidget, since the out-of-screen test reads its transform.
/// </summary>
void Update(){
if(mClouds.Length>0)
{
for(int i=0;i<mClouds.Length;i++){
if(mClouds[i]!=null&&mSpeeds.Length>i)
{
UnityEngine.Vector3 temp=mClouds[i].transform.localPosition;
temp.x+=mDirection*mSpeeds[i]*UnityEngine.Time.deltaTime;
mClouds[i].transform.localPosition=temp;
if(CalculateCloudMoveOutScreen(mClouds[i].GetComponent<UIWidget>()))
{
CreateCloud(i);
    
}
    
}
    
}
            
}
        
}

}
/// <summary>
/// Shows up to ten nearby-channel messages in one label, fills as many lines as the label allows,
/// then after a ten second pause shifts the first shown message every five seconds.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class ChatPreviewHandler:UnityEngine.MonoBehaviour{
private const int MSG_AMOUNT=10;
private const int LOOP_TIME=5;
private const int FREEZE_TIME=10;
private QMUILabelExtend mContent_label;
private System.Collections.Generic.List<Activities.ChatMessage>mLatestMsg=new System.Collections.Generic.List<Activities.ChatMessage>();
private float mLastLoopTime;
private int mTopMsgIndex;
private float mStartTime;
void Awake(){
mContent_label=this.transform.FindChild(Strings.EncodedStringCache.GetChatContentLabelPath()).GetComponent<QMUILabelExtend>();
    
}
void OnEnable(){
Display.HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Zone_TalkMsg_Response,new Display.ProtocolHandlerBase.ProtocolDelegate(OnRecNewChatMsg));
FirstShow();
    
}
/// <summary>
/// Setting the last loop time to start + 10 - 5 makes both checks in Update pass together at start
/// + 10, so the first shift lands right after the pause.
/// </summary>
private void FirstShow(){
mTopMsgIndex=0;
mStartTime=UnityEngine.Time.time;
mLastLoopTime=mStartTime+FREEZE_TIME-LOOP_TIME;
RefreshLatestMsg();
ShowChatPreview();
    
}
/// <summary>
/// Reverses the channel history and keeps up to ten: history [a, b, c] becomes [c, b, a].
/// </summary>
private void RefreshLatestMsg(){
mLatestMsg.Clear();
System.Collections.Generic.List<Activities.ChatMessage>msgList=Activities.ChatHistory.GetMessagesByChannel(GameConfig.QMChatChannalType.CC_TYPE_NEAR);
System.Collections.Generic.List<Activities.ChatMessage>reverseList=new System.Collections.Generic.List<Activities.ChatMessage>();
for(int i=msgList.Count-1;i>=0;i--){
reverseList.Add(msgList[i]);
    
}
for(int i=0;i<MSG_AMOUNT;i++){
if(i>reverseList.Count-1)
{
break;
    
}
mLatestMsg.Add(reverseList[i]);
    
}
    
}
void OnDisable(){
Display.HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.Zone_TalkMsg_Response,new Display.ProtocolHandlerBase.ProtocolDelegate(OnRecNewChatMsg));
    
}
/// <summary>
/// The top index steps down and wraps: with three messages it goes 0, 2, 1, 0.
/// </summary>
void Update(){
if(UnityEngine.Time.time-mStartTime>=FREEZE_TIME)
{
if(UnityEngine.Time.time-mLastLoopTime>=LOOP_TIME)
{
mLastLoopTime=UnityEngine.Time.time;
mTopMsgIndex--;
if(mTopMsgIndex<0)
{
mTopMsgIndex=mLatestMsg.Count-1;
    
}
ShowChatPreview();
    
}
    
}
        
}
/// <summary>
/// Appends messages from the top index onward, joined by a separator, until the label reaches
/// maxLineCount or wraps back to the top message. It records the line count and running text after
/// each append, splits the text back into per-message pieces and rewrites the label with the pieces
/// in reverse order.
/// </summary>
private void ShowChatPreview(){
if(mLatestMsg.Count>0)
{
mContent_label.SetText(string.Empty);
if(mTopMsgIndex>mLatestMsg.Count-1)
{
mTopMsgIndex=0;
    
}
if(mTopMsgIndex<0)
{
mTopMsgIndex=mLatestMsg.Count-1;
    
}
int msgIndex=mTopMsgIndex;
bool isSameMsg=false;
System.Collections.Generic.List<int>LineNumber=new System.Collections.Generic.List<int>(){QMNGUITools.GetLabelLineNumber(mContent_label)};
System.Collections.Generic.List<string>msgTextList=new System.Collections.Generic.List<string>();
while(QMNGUITools.GetLabelLineNumber(mContent_label)<mContent_label.maxLineCount&&!isSameMsg){
string chatContent=GetChatContent(msgIndex);
if(msgIndex==mTopMsgIndex)
{
mContent_label.SetText(chatContent);
msgTextList.Add(mContent_label.GetText().Replace(Strings.EncodedStringCache.GetString279(),string.Empty));
    
}
else
{
mContent_label.SetText(mContent_label.GetText()+Strings.EncodedStringCache.GetString279()+chatContent);
msgTextList.Add(mContent_label.GetText().Replace(Strings.EncodedStringCache.GetString279(),string.Empty));
    
}
LineNumber.Add(QMNGUITools.GetLabelLineNumber(mContent_label));
msgIndex++;
if(msgIndex>mLatestMsg.Count-1)
{
msgIndex=0;
    
}
if(msgIndex==mTopMsgIndex)
{
isSameMsg=true;
    
}
    
}
System.Collections.Generic.List<string>hideMsgList=new System.Collections.Generic.List<string>();
for(int i=msgTextList.Count-1;i>=0;i--){
if(i==0)
{
hideMsgList.Add(msgTextList[i]);
        
}
else
{
// Each piece is the running text minus the previous running text: "A" then "AB" yields "B".
string currentLineMsgText=msgTextList[i].Substring(msgTextList[i-1].Length,msgTextList[i].Length-msgTextList[i-1].Length);
hideMsgList.Add(currentLineMsgText);
        
}
}
mContent_label.SetText(string.Empty);
// With at least two appends, the last message is rendered alone; if it needs more lines than its
// append added, only its trailing lines are kept.
if(LineNumber.Count>2)
{
msgIndex--;
if(msgIndex<0)
{
msgIndex=mLatestMsg.Count-1;
    
}
mContent_label.SetText(GetChatContent(msgIndex));
int needShowLineNumber=QMNGUITools.GetLabelLineNumber(mContent_label);
int hideLineNumber=LineNumber[LineNumber.Count-1]-LineNumber[LineNumber.Count-2];
if(hideLineNumber!=needShowLineNumber){
string hideText=string.Empty;
string[]hideTextList=mContent_label.GetText().Split(new char[]{'\n'});
for(int j=hideTextList.Length-hideLineNumber;j<hideTextList.Length;j++){
if(j==hideTextList.Length-hideLineNumber)
{
hideText=hideText+hideTextList[j];
            
}
else
{
hideText=hideText+Strings.EncodedStringCache.GetString279()+hideTextList[j];
            
}
}
hideMsgList[0]=hideText;
}
mContent_label.SetText(string.Empty);

}
// hideMsgList is in reverse append order, so the top message ends up last in the label.
for(int i=0;i<hideMsgList.Count;i++){
if(i==0)
{
mContent_label.SetText(hideMsgList[i]);
    
}
else
{
mContent_label.SetText(mContent_label.GetText()+Strings.EncodedStringCache.GetString279()+hideMsgList[i]);
    
}
}

}

    
}
/// <summary>
/// An index out of range gives an empty string; otherwise the sender's name, coloured by talent, a
/// separator and the message.
/// </summary>
private string GetChatContent(int index){
if(index>=0&&index<mLatestMsg.Count)
{
Activities.ChatMessage msg=mLatestMsg[index];
Display.ColorTag simpleInfo=Traps.TalentDisplay.GetTalentColorType(msg.SenderTalent);
string nameText=Display.LocalizedText2.ApplyColor(msg.SenderName(),simpleInfo);
return nameText+Strings.EncodedStringCache.GetChatNameSeparator()+msg.Content;
}
return string.Empty;
    
}
/// <summary>
/// Refreshes only when a successful batch holds a nearby-channel message; FirstShow resets the top
/// index and restarts the pause.
/// </summary>
private void OnRecNewChatMsg(int result,object res){
if(result==0)
{
GameProtocol.Zone_TalkMsg_Response returnMsg=(GameProtocol.Zone_TalkMsg_Response)res;
System.Collections.Generic.List<GameProtocol.TalkInfo>newTalkInfoList=returnMsg.stInfo.stInfo;
bool isNeedRefreshChatContent=Activities.ChatHistory.ContainsChannel(newTalkInfoList,GameConfig.QMChatChannalType.CC_TYPE_NEAR);
if(isNeedRefreshChatContent)
{
FirstShow();
    
}
    
}
    
}

}
/// <summary>
/// Panel that sets fixed captions from numeric text ids when enabled and refreshes two energy
/// recovery countdowns and the current clock each frame.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude=true)]
public class EnergyCome:UnityEngine.MonoBehaviour{
private UnityEngine.Transform m_text;
private UnityEngine.Transform m_one_label;
private UnityEngine.Transform m_one_text;
private UnityEngine.Transform m_all_label;
private UnityEngine.Transform m_all_text;
private UnityEngine.Transform m_curren_time;
private UnityEngine.Transform mCurrentText;
void Awake(){
m_text=this.transform.FindChild(Strings.EncodedStringCache.GetEnergyTitleName());
m_one_label=this.transform.FindChild(Strings.EncodedStringCache.GetEnergyOneLabelName());
m_one_text=this.transform.FindChild(Strings.EncodedStringCache.GetEnergyOneTextName());
m_all_label=this.transform.FindChild(Strings.EncodedStringCache.GetEnergyAllLabelName());
m_all_text=this.transform.FindChild(Strings.EncodedStringCache.GetEnergyAllTextName());
m_curren_time=this.transform.FindChild(Strings.EncodedStringCache.GetEnergyCurrentTimeName());
mCurrentText=this.transform.FindChild(Strings.EncodedStringCache.GetEnergyCurrentTextName());
    
}
void OnEnable(){
m_text.GetComponent<QMUILabelExtend>().SetText(135955);
m_one_label.GetComponent<QMUILabelExtend>().SetText(135956);
m_all_label.GetComponent<QMUILabelExtend>().SetText(135957);
mCurrentText.GetComponent<QMUILabelExtend>().SetText(135958);
    
}
/// <summary>
/// Formats the remaining times from PlayerCostHelper as hours, minutes and seconds.
/// </summary>
private void TimeCountDowns(){
m_one_text.GetComponent<QMUILabelExtend>().SetText(Display.GameUtility.FormatHoursMinutesSeconds(App.Smithy.PlayerCostHelper.GetRestTimeForFullRecovery()));
m_all_text.GetComponent<QMUILabelExtend>().SetText(Display.GameUtility.FormatHoursMinutesSeconds(App.Smithy.PlayerCostHelper.GetRestTimeToMaxEnergy()));
m_curren_time.GetComponent<QMUILabelExtend>().SetText(Display.GameUtility.GetCurrentClockText());
    
}
void Update(){
TimeCountDowns();
    
}

}
