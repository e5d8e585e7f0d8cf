/*
 * Source of a batch reference: free text, or the project ID combined with either the file root or
 * the mail reference.
 */
namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum BatchRefOrigin
    {
        FreeText=0,
        ProjectID_FileRoot=1,
        ProjectID_MailRef=2
    }
}
