// Stand-in for Boo.Lang.Hash (Boo's runtime, not served by NuGet): a Hashtable, whose indexer answers
// null for a key it does not hold, is all that ui_pool needs.
namespace Boo.Lang
{
	public class Hash : System.Collections.Hashtable { }
}
