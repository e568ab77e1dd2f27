/*
 * Declares six named subclasses of the non-generic ArrayList, each adding only an empty
 * constructor, so no list checks its element type and any object can be stored.
 */
namespace protocol
{
	public class PtByteList : System.Collections.ArrayList
	{
		public PtByteList()
		{
		}
	}

	public class PtIntList : System.Collections.ArrayList
	{
		public PtIntList()
		{
		}
	}

	public class PtStringList : System.Collections.ArrayList
	{
		public PtStringList()
		{
		}
	}

	public class PtKeyValueList : System.Collections.ArrayList
	{
		public PtKeyValueList()
		{
		}
	}

	public class PtIntKeyValueList : System.Collections.ArrayList
	{
		public PtIntKeyValueList()
		{
		}
	}

	public class PtThreeElementList : System.Collections.ArrayList
	{
		public PtThreeElementList()
		{
		}
	}
}
