/*
 * Three parameterless void operations; the contract declares no required call order.
 */
namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface ILauncher
    {
        void PreInstallOperations();
        void PrepareInstallOperations();
        void Stop();
    }
}
