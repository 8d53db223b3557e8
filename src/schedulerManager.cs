using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using GalvaTra;

public class SchedulerManager : UnityAllSceneSingleton<SchedulerManager> {

    List<TimeTask> taskList = new List<TimeTask>();

    /// <summary>
    /// cshap task
    /// </summary>
    /// <param name="timeDelay"></param>
    /// <param name="repeat"></param>
    /// <param name="timeTaskCallback"></param>
    public void addCshapTask(float timeDelay, bool repeat, TimeTaskDelegate timeTaskCallback)
    {
        addTask(new TimeTask(timeDelay, repeat, timeTaskCallback));
    }
    /// <summary>
    /// lua task
    /// </summary>
    /// <param name="timeDelay"></param>
    /// <param name="repeat"></param>
    /// <param name="table"></param>
    /// <param name="func"></param>
    public void addLuaTask(float timeDelay, bool repeat, LuaTable table, LuaFunction func)
    {
        addTask(new TimeTask(timeDelay, repeat, table, func));
    }


    private void addTask(TimeTask taskToAdd)
    {
        if (taskList.Contains(taskToAdd) || taskToAdd == null)
        {
            return;
        }
        taskList.Add(taskToAdd);
    }


    public bool removeCshapTask(TimeTaskDelegate taskToRemove)
    {
        if (taskList.Count == 0 || taskToRemove == null)
        {
            return false;
        }
        foreach (var item in taskList)
        {
            if (item.timeTaskCallBack == taskToRemove)
            {
                return taskList.Remove(item);
            }
        }
        return false;
    }

    public bool removeLuaTask(LuaTable table, LuaFunction func)
    {
        if(taskList.Count == 0 || func == null)
        {
            return false;
        }
        foreach (var item in taskList)
        {
            if (item.luafunc == func && item.luatable == table)
            {
                return taskList.Remove(item);
            }
        }
        return false;
    }



    public override void OnInit()
    {
#if !UNITY_EDITOR
        InvokeRepeating("startTick", 1f, 1f);
    

#endif
    }
    private void startTick()
    {
        StartCoroutine(Tick());
    }


    IEnumerator Tick()
    {
        if (taskList.Count <= 0)
        {
            yield return null;
        }
        // The tasks there at this tick: one added or removed by a callback does not shift the walk.
        List<TimeTask> tasks = new List<TimeTask>(taskList);
        for (int i = 0; i < tasks.Count; i++)
        {
            var task = tasks[i];
            // startTick runs each second: each task counts its own delay down by that second.
            task.timeDelay -= 1f;
            if (task.timeDelay > 0 || !taskList.Contains(task))
            {
                continue;
            }
			if(!task.repeat)
			{
				taskList.Remove(task);
			}
            if (task.timeTaskCallBack != null)
            {
                task.timeTaskCallBack();
            }
            if(task.luafunc!=null)
            {
                if(task.luatable!=null)
                {
                    task.luafunc.Call(task.luatable);
                }
                else
                {
                    task.luafunc.Call();
                }
            }
            task.timeDelay = task.timeDelayOnly;
        }



	}

    public override void OnTerminate()
    {
#if !UNITY_EDITOR
        CancelInvoke("startTick");
#endif
    }



}
