/*
 * Names four communication states: normal, running, error and stopped.
 */
namespace Rennotia.Laser.Framework.SgmcSDK
{
    public enum CommunicationStatuses
    {
        Normal,
        Running,
        Error,
        Stop
    }
}
