// Stand-in for the Microsoft Word interop assembly, which needs Office through COM and cannot
// be had here. src/ only aliases the namespace, so it holds nothing.
namespace Microsoft.Office.Interop.Word
{
}
