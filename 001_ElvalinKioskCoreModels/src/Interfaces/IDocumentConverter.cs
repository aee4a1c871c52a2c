/*
 * One-operation conversion contract taking a ConvertRequest and returning a bool, tagged with a
 * PlatformOperation description.
 */
using Elvalin.Kiosk.Core.Models.Requests.Utils;
using System;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IDocumentConverter
    {
        [Helpers.PlatformOperation(description = "Converts file to PDF")]
        bool Convert(ConvertRequest request);
    }
}
