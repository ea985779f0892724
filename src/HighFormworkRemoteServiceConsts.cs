/*
 * Holds the names under which this module's remote services are identified.
 */
namespace Zalvotia.Ics.HighFormwork
{
    public class HighFormworkRemoteServiceConsts
    {
        public const string RemoteServiceName = "HighFormwork";
        public const string ModuleName = "highFormwork";
    }
}
