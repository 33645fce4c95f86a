using System;

namespace ASPNET.StarterKit.Communities {
	/// <summary>
	///		A poll's question and its choices, indexed by the keys of its results.
	/// </summary>
	public class PollDetails {
		public int Poll_ID;
		public string Question;
		public ChoiceDetails[] Choices;
	}

	/// <summary>
	///		The text of one choice of a poll.
	/// </summary>
	public class ChoiceDetails {
		public string Choice;
	}
}
