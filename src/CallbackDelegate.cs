/*
 * Provides a single shared BuglyCallback instance, created in the static constructor, whose log
 * callback handler ignores every message it receives.
 */
using UnityEngine;

public class CallbackDelegate:BuglyCallback{

    //singleton
    private static readonly CallbackDelegate _instance;
    static CallbackDelegate(){
        _instance = new CallbackDelegate();
    }
    private CallbackDelegate(){

    }
    public static CallbackDelegate Instance{
        get{return _instance;}
    }


    public override void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type){
    }


}
