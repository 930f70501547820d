/*
 * Declares the ProtocolUtil class in LanroVel.Utils; it has no members.
 */
namespace LanroVel.Utils
{
    class ProtocolUtil
    {
    }
}
