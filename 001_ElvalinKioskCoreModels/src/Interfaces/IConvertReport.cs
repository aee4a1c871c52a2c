/*
 * Single-method contract: ReportFileToPdf takes an untyped options dictionary and returns a bool.
 */
using System.Collections.Generic;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IConvertReport
    {
        bool ReportFileToPdf(Dictionary<string, object> options);
    }
}
