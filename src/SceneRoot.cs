/*
 * Runs in each Unity scene. Start finds the cached SceneBase for CurrentSceneID or creates one,
 * places it under this object, records it as the ScenesManager's current scene and loads it. It
 * then deactivates every other active SceneBase.
 */
using UnityEngine;
using GalvaTra;

public class SceneRoot : MonoBehaviour
{
	/** 场景 ID */
	public SceneID CurrentSceneID;

	/** 当前加载的场景 */
	private SceneBase Scene;

	// Use this for initialization
	void Start()
	{
		bool isNewScene = true;
		ScenesManager.SceneTransitionData dataTransitionInfo = UnityAllSceneSingleton<ScenesManager>.Instance.GetSceneData(CurrentSceneID);

		Scene = UnityAllSceneSingleton<ScenesManager>.Instance.GetScene(CurrentSceneID);
		if (Scene == null)
		{
			GameObject sceneRoot = new GameObject(dataTransitionInfo.SceneName);
			if (CurrentSceneID == SceneID.Initialize)
			{
				Scene = sceneRoot.AddComponent<Initialize>();
			}
			else if (CurrentSceneID == SceneID.Main)
			{
				Scene = sceneRoot.AddComponent<MainScene>();
			}

            Scene.ID = CurrentSceneID;
		}
		else
		{
			isNewScene = false;
		}

		// 挂在当前 SceneRoot 的下边
		Scene.transform.parent = transform;

		dataTransitionInfo.SceneContentRoot = Scene;

		UnityAllSceneSingleton<ScenesManager>.Instance.CurrentScene = Scene;
		UnityAllSceneSingleton<ScenesManager>.Instance.CurrSceneID = CurrentSceneID;

		Scene.LoadScene();

		// A reused scene was loaded before, so progress is reported as complete (100 of 100)
		// straight away.
		if (!isNewScene)
		{
			UnityAllSceneSingleton<ScenesManager>.Instance.UpdateLoadingState(100, 100);
		}
		// FindObjectsOfType returns only active objects, so scenes that are already inactive are
		// left alone.
		SceneBase[] scenes = FindObjectsOfType<SceneBase>();
		for (int i = 0; i < scenes.Length; ++i)
		{
			if (scenes[i] != Scene)
			{
				scenes[i].SetActive(false);
			}
		}
	}
}
