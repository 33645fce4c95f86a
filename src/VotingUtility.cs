using System;
using System.Collections;
using System.Web;
using System.Xml;

namespace ASPNET.StarterKit.Communities {
	/// <summary>
	///		Reads the polls and their votes from App_Data/Polls.xml.
	/// </summary>
	public class VotingUtility {

		/// <summary>
		///		The Poll element with the given id, read afresh from the data file.
		/// </summary>
		static XmlElement GetPoll(int poll_id)
		{
			XmlDocument polls = new XmlDocument();
			polls.Load(HttpContext.Current.Server.MapPath("~/App_Data/Polls.xml"));
			return (XmlElement) polls.SelectSingleNode("/Polls/Poll[@id='" + poll_id + "']");
		}

		/// <summary>
		///		The poll's question and its choices, keyed by their position in the poll.
		/// </summary>
		public static PollDetails GetPollForWebBox(int poll_id)
		{
			PollDetails details = new PollDetails();
			XmlElement poll = GetPoll(poll_id);
			XmlNodeList choices = poll.SelectNodes("Choice");
			details.Poll_ID = poll_id;
			details.Question = poll.GetAttribute("question");
			details.Choices = new ChoiceDetails[choices.Count];
			for (int i = 0; i < choices.Count; i++)
			{
				details.Choices[i] = new ChoiceDetails();
				details.Choices[i].Choice = choices[i].InnerText;
			}
			return details;
		}

		/// <summary>
		///		The vote count of each choice, keyed by its position in the poll.
		/// </summary>
		public static Hashtable GetPollResults(int poll_id)
		{
			XmlNodeList choices = GetPoll(poll_id).SelectNodes("Choice");
			Hashtable results = new Hashtable();
			for (int i = 0; i < choices.Count; i++)
				results[i] = Int32.Parse(((XmlElement) choices[i]).GetAttribute("votes"));
			return results;
		}
	}
}
