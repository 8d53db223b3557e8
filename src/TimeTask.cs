using LuaInterface;

/// <summary>
/// One SchedulerManager task: a C# callback or a Lua function (with its table as self) run after
/// timeDelay seconds, again each round while repeat is set.
/// </summary>
public class TimeTask
{
    public float timeDelay;
    // The delay as given; timeDelay is set back to it after each run.
    public float timeDelayOnly;
    public bool repeat;
    public TimeTaskDelegate timeTaskCallBack;
    public LuaTable luatable;
    public LuaFunction luafunc;

    public TimeTask(float timeDelay, bool repeat, TimeTaskDelegate timeTaskCallBack)
    {
        this.timeDelay = timeDelay;
        this.timeDelayOnly = timeDelay;
        this.repeat = repeat;
        this.timeTaskCallBack = timeTaskCallBack;
    }

    public TimeTask(float timeDelay, bool repeat, LuaTable luatable, LuaFunction luafunc)
    {
        this.timeDelay = timeDelay;
        this.timeDelayOnly = timeDelay;
        this.repeat = repeat;
        this.luatable = luatable;
        this.luafunc = luafunc;
    }
}
