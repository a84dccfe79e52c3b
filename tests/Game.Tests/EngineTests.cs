using System.Linq;
using Strings;
using UnityEngine;
using Xunit;

// The engine stubs, through the project's own engine scripts: the frame loop with a coroutine and a tween,
// and widgets keeping what a script sets (a coroutine resuming after a WWW read runs in ConfigCenterTests).
// The engine stubs are one world driven from one thread, like Unity's main thread: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

[Collection("Engine")]
public class EngineTests
{
    [Fact]
    public void Splash_HoldsTheLastLogoUntilLoginHasLoaded_ThenFadesIt()
    {
        GameObject root = (GameObject)Resources.Load("Splash");
        QMSplashController splash = root.AddComponent<QMSplashController>();
        Assert.Equal(EncodedStringCache.GetString39(), EngineHost.LoadedLevels.Last());

        UIWidget logo = root.transform.FindChild(EncodedStringCache.rp() + "1").GetComponent<UIWidget>();
        EngineHost.Advance(3f);
        Assert.Equal(1f, logo.alpha);

        splash.LoginLoadSuccess();
        EngineHost.Advance(1.5f);
        Assert.Equal(0f, logo.alpha);
        Assert.False(logo.GetComponent<TweenAlpha>().enabled);
        UnityEngine.Object.DestroyImmediate(root);
    }

    [Fact]
    public void NumberGroup_ShowsOneSpritePerDigit_CentredAndReusedOnTheNextText()
    {
        UIAtlas atlas = new GameObject("atlas").AddComponent<UIAtlas>();
        foreach (string digit in new[] { EncodedStringCache.GetNumber1(), EncodedStringCache.GetNumber2() })
            atlas.spriteList.Add(new UIAtlas.Sprite { name = "n_" + digit, outer = new Rect(0f, 0f, 20f, 30f) });
        GameObject row = new GameObject("row");
        UISpriteNumberGroup group = row.AddComponent<UISpriteNumberGroup>();
        group.atlas = atlas;

        group.ShowWord("12", "n_");
        EngineHost.Frame();
        UISprite[] shown = row.GetComponentsInChildren<UISprite>();
        Assert.Equal(new[] { "n_" + EncodedStringCache.GetNumber1(), "n_" + EncodedStringCache.GetNumber2() }, shown.Select(s => s.spriteName));
        Assert.Equal(new[] { -10f, 10f }, shown.Select(s => s.transform.localPosition.x));
        Assert.Equal(20f, shown[0].transform.localScale.x);

        group.ShowWord("2", "n_");
        EngineHost.Frame();
        Assert.Equal(2, row.transform.childCount);
        Assert.Equal("n_" + EncodedStringCache.GetNumber2(), row.GetComponentsInChildren<UISprite>().Single().spriteName);
        UnityEngine.Object.DestroyImmediate(row);
        UnityEngine.Object.DestroyImmediate(atlas.gameObject);
    }

    [Fact]
    public void ResourceLoad_ALoadStartingWithAnAnimationFinishesAfterALoadWithAnAtlas()
    {
        // the resource relations the login scene loads before any screen loads art
        Traps.ResourceManager.Instance().ReloadPersistentResources();
        Assert.True(EngineHost.RunUntil(() => Traps.ResourceManager.Instance().IsInitOver(), 100));
        // Neither name is at a readable URL, so each load ends in its failed-download path.
        System.Collections.Generic.List<string> atlasDone = null, animationDone = null;
        Traps.ResourceManager.Instance().LoadResources(new System.Collections.Generic.List<Traps.ResourceEntry> { new Traps.ResourceEntry(Traps.ResourceType.TextureAtlasBundle, "engine_test_atlas") }, names => atlasDone = names);
        Assert.True(EngineHost.RunUntil(() => atlasDone != null, 100));

        Traps.ResourceManager.Instance().LoadResources(new System.Collections.Generic.List<Traps.ResourceEntry> { new Traps.ResourceEntry(Traps.ResourceType.SmAnimation, "engine_test_model") }, names => animationDone = names);
        Assert.True(EngineHost.RunUntil(() => animationDone != null, 100));
    }

    [Fact]
    public void TableManager_ARightwardDragWithTheShortfallPastTheRightEdgeRefillsTheLeftRows()
    {
        // A horizontal pool of 5 rows 100 apart for 20 items in a 300-wide clip; 2 rows must stay past each edge.
        GameObject root = new GameObject("root"), panelGo = new GameObject("panel"), template = new GameObject("row");
        panelGo.transform.parent = root.transform;
        panelGo.AddComponent<UIPanel>().clipRange = new Vector4(0f, 0f, 300f, 100f);
        UIDraggablePanel drag = panelGo.AddComponent<UIDraggablePanel>();
        GameObject tableGo = new GameObject("table");
        tableGo.transform.parent = panelGo.transform;
        UITable table = tableGo.AddComponent<UITable>();
        table.columns = 100;
        table.padding = new Vector2(100f, 0f);
        UITableManager manager = tableGo.AddComponent<UITableManager>();
        manager.draggablePanel = drag;
        manager.isY = false;
        manager.GameObjectCount = 5;
        manager.TopCount = 2;
        manager.BottonCount = 2;
        manager.ResetPanelValues();
        System.Collections.Generic.Dictionary<GameObject, int> shown = new System.Collections.Generic.Dictionary<GameObject, int>();
        manager.StartUITableManager(20, 0, template, (index, row) => shown[row] = index);

        // Two drags to the left bring items 5 to 8 in on the right; a drag back right leaves 2 rows past the right edge.
        foreach (float move in new[] { -300f, -200f, 50f })
        {
            drag.MoveRelative(new Vector3(move, 0f, 0f));
            drag.Press(false);
        }
        // Each row shows the item its place stands for: items 2 to 6.
        Assert.Equal(new[] { 2, 3, 4, 5, 6 }, shown.OrderBy(r => r.Key.transform.localPosition.x).Select(r => r.Value));
        Assert.All(shown, r => Assert.Equal(r.Value * 100f, r.Key.transform.localPosition.x));
        UnityEngine.Object.DestroyImmediate(root);
        UnityEngine.Object.DestroyImmediate(template);
    }

    [Fact]
    public void TableManager_AnUpwardDragWithNoRowAboveTheTopYetWaitsAndTheNextDragRefillsTheBottom()
    {
        // A vertical pool of 5 rows 100 apart for 20 items in a 340-high clip centred at -100 (edges 70 and -270).
        GameObject root = new GameObject("root"), panelGo = new GameObject("panel"), template = new GameObject("row");
        panelGo.transform.parent = root.transform;
        panelGo.AddComponent<UIPanel>().clipRange = new Vector4(0f, -100f, 100f, 340f);
        UIDraggablePanel drag = panelGo.AddComponent<UIDraggablePanel>();
        GameObject tableGo = new GameObject("table");
        tableGo.transform.parent = panelGo.transform;
        tableGo.AddComponent<UITable>().padding = new Vector2(0f, 100f);
        UITableManager manager = tableGo.AddComponent<UITableManager>();
        manager.draggablePanel = drag;
        manager.GameObjectCount = 5;
        manager.TopCount = 2;
        manager.BottonCount = 2;
        manager.ResetPanelValues();
        System.Collections.Generic.Dictionary<GameObject, int> shown = new System.Collections.Generic.Dictionary<GameObject, int>();
        manager.StartUITableManager(20, 0, template, (index, row) => shown[row] = index);

        // Up 40: one row left below the bottom and none above the top; up 40 more: the top row goes below.
        foreach (float move in new[] { 40f, 40f })
        {
            drag.MoveRelative(new Vector3(0f, move, 0f));
            drag.Press(false);
        }
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, shown.OrderByDescending(r => r.Key.transform.localPosition.y).Select(r => r.Value));
        Assert.All(shown, r => Assert.Equal(-r.Value * 100f, r.Key.transform.localPosition.y));
        UnityEngine.Object.DestroyImmediate(root);
        UnityEngine.Object.DestroyImmediate(template);
    }

    [Fact]
    public void QMTableManager_ARefreshToMoreEntriesThatStillFitThePoolShowsTheAddedEntries()
    {
        // A vertical list with 4.5 rows in view (a pool of 7) and rows 100 apart, started with 3 entries.
        GameObject root = new GameObject("root"), panelGo = new GameObject("panel"), template = new GameObject("row");
        panelGo.transform.parent = root.transform;
        panelGo.AddComponent<UIPanel>().clipRange = new Vector4(0f, 0f, 100f, 450f);
        GameObject tableGo = new GameObject("table");
        tableGo.SetActive(false);
        tableGo.transform.parent = panelGo.transform;
        tableGo.AddComponent<UITable>().padding = new Vector2(0f, 100f);
        QMUITableManager manager = tableGo.AddComponent<QMUITableManager>();
        manager.mDragPanel = panelGo.AddComponent<UIDraggablePanel>();
        manager.mViewCount = 4.5f;
        manager.mIsY = true;
        tableGo.SetActive(true);
        System.Collections.Generic.Dictionary<GameObject, int> shown = new System.Collections.Generic.Dictionary<GameObject, int>();
        manager.StartManager(3, 0, template, (index, row) => shown[row] = index);

        // Two entries come in: each of the 5 shows in its own row, in order.
        manager.RefreshTableItem(5);
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, shown.OrderByDescending(r => r.Key.transform.localPosition.y).Select(r => r.Value));
        Assert.All(shown, r => Assert.Equal(-r.Value * 100f, r.Key.transform.localPosition.y));
        UnityEngine.Object.DestroyImmediate(root);
        UnityEngine.Object.DestroyImmediate(template);
    }

    [Fact]
    public void DragablePanel_AnIndexMoveWithinTheVisibleRowsKeepsTheListAtRestAndAJumpKeepsItsRow()
    {
        // The raid rewards' vertical list resting at (10, 50): its first rows are already in view.
        GameObject list = new GameObject("list");
        list.transform.localPosition = new Vector3(10f, 50f, 0f);
        list.AddComponent<UIPanel>().clipRange = new Vector4(0f, 0f, 400f, 300f);
        UIDragablePanelExtend panel = list.AddComponent<UIDragablePanelExtend>();
        panel.scale = new Vector3(0f, 1f, 0f);
        panel.MoveToTargetIndex(6, 1.5f, 0);
        EngineHost.Advance(1f);
        Assert.Equal(new Vector3(10f, 50f, 0f), list.transform.localPosition);

        // A horizontal map at y 50 jumps to x 300: it moves along x only.
        panel.scale = new Vector3(1f, 0f, 0f);
        panel.JumpTo(new Vector3(300f, 0f, 0f));
        Assert.Equal(50f, list.transform.localPosition.y);
        UnityEngine.Object.DestroyImmediate(list);
    }

    [Fact]
    public void DragablePanel_NarrowContentDraggedFromARestLeftOfZeroSpringsBackToThatRest()
    {
        // A horizontal clipped list resting at x -200 whose content fits its 400-wide clip, dragged 30 left.
        GameObject list = new GameObject("list");
        list.transform.localPosition = new Vector3(-200f, 0f, 0f);
        UIPanel clip = list.AddComponent<UIPanel>();
        clip.clipRange = new Vector4(0f, 0f, 400f, 300f);
        clip.clipping = UIDrawCall.Clipping.SoftClip;
        UIDragablePanelExtend panel = list.AddComponent<UIDragablePanelExtend>();
        panel.scale = new Vector3(1f, 0f, 0f);
        panel.Press(true);
        panel.MoveRelative(new Vector3(-30f, 0f, 0f));
        panel.Press(false);
        EngineHost.Advance(2f);
        Assert.Equal(-200f, list.transform.localPosition.x);
        UnityEngine.Object.DestroyImmediate(list);
    }

    [Fact]
    public void TextureLoader_ALoadWithoutAScaleAfterAScaledOneScalesNothing()
    {
        // Two cached icons; the stand-in's pixel-perfect step keeps the widget's scale, so only the loads' scales show.
        Traps.ResourceManager.Instance().AddResource(Traps.ResourceType.TextureDetail, "engine_test_icon_a", new Texture2D(64, 64));
        Traps.ResourceManager.Instance().AddResource(Traps.ResourceType.TextureDetail, "engine_test_icon_b", new Texture2D(64, 64));
        GameObject icon = new GameObject("icon");
        QMUITextureLoader loader = icon.AddComponent<QMUITextureLoader>();
        loader.StartLoad(Traps.ResourceType.TextureDetail, "engine_test_icon_a", new Vector3(0.5f, 0.5f, 1f));
        Assert.Equal(new Vector3(0.5f, 0.5f, 1f), icon.transform.localScale);

        loader.StartLoad(Traps.ResourceType.TextureDetail, "engine_test_icon_b");
        Assert.Equal(new Vector3(0.5f, 0.5f, 1f), icon.transform.localScale);
        Traps.ResourceManager.Instance().UnloadResources(new System.Collections.Generic.List<string> { "engine_test_icon_a", "engine_test_icon_b" });
        UnityEngine.Object.DestroyImmediate(icon);
    }
}
