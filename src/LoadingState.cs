/// <summary>
/// Steps of the boot, listed from config download to initialized.
/// </summary>
public enum LoadingState
{
    Normal,
    DownloadingConfig,
    DownloadingVersionData,
    CompareVersion,
    DownloadingFile,
    UnzipResources,
    InitializingResource,
    InitializingOK,
}
