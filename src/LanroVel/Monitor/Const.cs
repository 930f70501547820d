/*
 * Holds a static lock object field, which this class leaves null, and a constant that treats false
 * as disconnected.
 */
namespace LanroVel.Monitor
{
    class Const
    {
        public static object SyncObject;

        public const bool DEVICE_DISCONNECTED = false;

    }
}
