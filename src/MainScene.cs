/*
 * Main game scene. On init it adds a SceneLuaBridge that points back at itself. After loading it
 * frees unused assets before the base class calls Lua.
 */
using GalvaTra;
using UnityEngine;


public class MainScene : SceneBase
{
    private string m_info;
	public MainScene()
	{
		ID = SceneID.Main;
	}

	//  场景加载前
    protected override void OnInit()
    {
        _luaBridge = gameObject.AddComponent<SceneLuaBridge>();
        _luaBridge.Scene = this;

    }

    //  场景加载完毕后
    public override void AfterSceneLoad()
    {
        UnityAllSceneSingleton<ResourceManager>.Instance.RemoveAllUnusedAssets();
        base.AfterSceneLoad();


    }

    //  场景被卸载前
    protected override void OnUnload()
    {
        base.OnUnload();
    }
}
