/*
 * Builds the shared delegate tables keyed by long, sets the version bounds, then calls one add
 * method per table.
 */
namespace net {
	using System.Collections.Generic;

	public partial class CSMsgBody {
		public CSMsgBody() {
		}

		static CSMsgBody() {
			constructDict = new Dictionary<long, DelegateConstruct>();
			packDict = new Dictionary<long, DelegatePack>();
			unpackDict = new Dictionary<long, DelegateUnpack>();
			loadDict = new Dictionary<long, DelegateLoad>();
			visualizeDict = new Dictionary<long, DelegateVisualize>();
			BASEVERSION = 1;
			CURRVERSION = 14;
			// Every table is allocated above, so none of these add calls meets a null dictionary.
			addConstructDict();
			addPackDict();
			addUnpackDict();
			addLoadDict();
			addVisualizeDict();
		}
    }
}
