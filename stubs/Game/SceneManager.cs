// Stand-in for the game's scene and camera system: each call is logged; a load is under way only during LoadScene, and creating the role reports the birth to the router.
using UnityEngine;

public class SceneManager
{
    public bool isTimeScale;
    public string selectRoleSceneName;

    private MessageEvents events;
    private bool loading;

    public SceneManager(MessageEvents events)
    {
        this.events = events;
    }

    // Asked every frame by the message queue, so it answers without a log line.
    public bool isLoadingScene()
    {
        return loading;
    }

    // Called by Control when the load status comes: loading while the call runs, then done.
    public void LoadScene(string sceneName)
    {
        loading = true;
        Debug.Log("SceneManager.LoadScene");
        loading = false;
    }

    // Stands for the engine creating the player's role: the router is told that the role is born.
    public void HandleCreateRole(int type)
    {
        Debug.Log("SceneManager.HandleCreateRole");
        events.OnBorn();
    }

    public void GetCamera()
    {
        Debug.Log("SceneManager.GetCamera");
    }

    public void SetSceneData(Message msg, bool flag)
    {
        Debug.Log("SceneManager.SetSceneData");
    }

    public void HandleSceneEventStateSync(Message msg)
    {
        Debug.Log("SceneManager.HandleSceneEventStateSync");
    }

    public void HandleLoginFuben(bool isreq, int a, Message msg)
    {
        Debug.Log("SceneManager.HandleLoginFuben");
    }

    public void HandleLoginField(bool isreq, int a, int b, Message msg)
    {
        Debug.Log("SceneManager.HandleLoginField");
    }

    public void HandlerMigrate(bool isreq, string sceneName, Message msg)
    {
        Debug.Log("SceneManager.HandlerMigrate");
    }

    public void HandleInitSafeZone(Message msg)
    {
        Debug.Log("SceneManager.HandleInitSafeZone");
    }
}
