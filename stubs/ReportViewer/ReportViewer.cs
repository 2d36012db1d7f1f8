// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms, a report renderer): the code imports the
// namespace and calls none of its types.
namespace Microsoft.Reporting.WinForms { internal static class Znacznik { } }
