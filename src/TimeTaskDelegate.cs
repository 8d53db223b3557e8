/// <summary>
/// Parameterless callback that a C# TimeTask runs once its delay has passed.
/// </summary>
public delegate void TimeTaskDelegate();
