using System.Linq;
using Strings;
using UnityEngine;
using Xunit;

// Engine stand-in (issue 4), through the project's own engine scripts: the frame loop with a coroutine and a tween,
// and widgets keeping what a script sets (a coroutine resuming after a WWW read runs in ConfigCenterTests).
// The engine stand-in is one world driven from one thread, like Unity's main thread: no two tests run at once.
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
}
