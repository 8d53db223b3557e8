/*
 * Declares an empty singleton subclass whose constructor does nothing.
 */
using GalvaTra;

public class DataManager : UnityAllSceneSingleton<DataManager>
{
    public DataManager()
    {

    }
}
