namespace Microsoft.Office.Interop.Outlook {
  using System.Runtime.InteropServices;

  /// <summary>
  /// Local COM interop declaration of the mail item's attachments collection, matched by its GUID.
  /// Outlook is a host that does not run here and nothing calls a member, so none is declared.
  /// </summary>
  [ComImport()]
  [TypeIdentifier()]
  [Guid("0006303C-0000-0000-C000-000000000046")]
  public interface Attachments {
  }
}
