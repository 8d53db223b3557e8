/// <summary>
/// Progress of the boot: the step, the file in work and its sizes.
/// </summary>
public struct LoadingProfiler
{
    public LoadingState state;
    public string filename;
    public uint currentSize;
    public uint maxSize;
}
