// Stand-in for the diagram engine (DevExpress.Diagram.Core): the query builder's diagram controller (006) overrides
// the engine controller's internal members, as the engine lets the data access UI do.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DevExpress.DataAccess.UI")]
