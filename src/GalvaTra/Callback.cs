/*
 * The parameterless listener type that Messenger stores and invokes for every event.
 */
namespace GalvaTra
{
    public delegate void Callback();
}
