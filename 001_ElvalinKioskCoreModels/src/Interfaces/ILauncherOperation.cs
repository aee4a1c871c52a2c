/*
 * A runnable step: Run returns a bool, and GetErrorOutput returns a string.
 */
namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface ILauncherOperation
    {
        bool Run();
        string GetErrorOutput();
    }
}
