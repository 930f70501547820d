/*
 * Declares ProtocolUtil, an empty class with no members.
 */
using tempbase2.Models;

namespace tempbase2.Utils
{
    class ProtocolUtil
    {
    }
}
