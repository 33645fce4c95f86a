using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.VisualBasic;

namespace ASPNET.StarterKit.Communities {
	/// <summary>
	///		Summary description for PollResults.
	/// </summary>
	public class PollResults : System.Web.UI.Page {

		// Declarations
		protected System.Web.UI.WebControls.Panel ResultsPanel;
		int totalVotes = 0;         

		Color barBackColor = Color.LightGray;   // Set the background Color of bars in the graph	
		Color barForeColor = Color.Blue;        // Set the foreground Color(Color of the horizontal border) of bars in the graph		              

		public PollResults()
		{
			this.Init += new EventHandler(Page_Init);
			this.Load += new EventHandler(Page_Load);
		}

		private void Page_Init(Object sender, EventArgs e) 
		{
			InitializeComponent();
		}
		
		#region Web Form Designer generated code
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent() {    

		}
		#endregion

		public void Page_Load(Object s, EventArgs e) { 

			// Response.Redirect ends the response by default, so the parsing below is never
			// reached without a Poll_ID.
			if (Request["Poll_ID"] == null) Response.Redirect("Default.aspx"); 
                                        		
			// Get Poll and bind data to Poll Header
			int poll_id = Int32.Parse(Request["Poll_ID"]);
			PollDetails poll_dtls = VotingUtility.GetPollForWebBox(poll_id);

			Hashtable pollResults;
			pollResults = VotingUtility.GetPollResults(poll_dtls.Poll_ID);

			int voteSum = 0;

			// The full sum is needed before any row is built, because every percentage divides by
			// it.
			foreach (int k in pollResults.Keys)
            {
                voteSum += Convert.ToInt32(Conversion.Fix(pollResults[k]));
            }

			Table PollResultTable = new Table();
			TableRow QuestionRow, SeparatorRow, ResultsRow;
			TableCell QuestionCell, CountCell, BarCell, ChoiceCell ;

			PollResultTable.BorderWidth = Unit.Parse("0");

			QuestionRow = new TableRow();
			QuestionCell = new TableCell();
			QuestionCell.Text = poll_dtls.Question;
			QuestionCell.Attributes.Add("style","font-weight:bold;");            
			QuestionCell.ColumnSpan = 3;
			QuestionRow.Cells.Add(QuestionCell);		
			PollResultTable.Rows.Add(QuestionRow);
			
			foreach (int i in pollResults.Keys)
			{
				double votePercent = 0;
				ResultsRow = new TableRow();        
				BarCell = new TableCell();
				CountCell = new TableCell();
				ChoiceCell = new TableCell();
				ProgressBar vpBar = new ProgressBar();

				// Double division keeps fractions: 3 of 8 votes gives 37.5. With no votes at all,
				// 0/0 gives NaN, which the check below shows as 0%.
				votePercent = Convert.ToDouble(Conversion.Fix(pollResults[i])) / Convert.ToDouble(voteSum) * 100;
				// The Choices collection is indexed by the same keys as the results table.
				ChoiceCell.Text = poll_dtls.Choices[i].Choice + ": ";
				ChoiceCell.VerticalAlign = VerticalAlign.Top;
				ChoiceCell.Wrap = false;
                    
				// Fix truncates toward zero, so 37.5 draws a bar of 37 and the rounding has
				// nothing left to round.
				// With no votes at all, NaN leaves the bar empty.
				if (!Double.IsNaN(votePercent))
					vpBar.PercentageOfProgress = (int) System.Math.Round(Conversion.Fix(votePercent));
				vpBar.BackColor = barBackColor;
				vpBar.ForeColor = barForeColor;
				BarCell.Controls.Add(vpBar);
				BarCell.HorizontalAlign = HorizontalAlign.Right;
				BarCell.VerticalAlign = VerticalAlign.Top;
				BarCell.Width = Unit.Parse("100");
                
				// Choices with no votes, and polls with no votes, show only "(0%)" without a vote
				// count.
				if ( Double.IsNaN(votePercent) || (0 == votePercent) )
					CountCell.Text = "(0%)" ;
				else
				{
					// "##.#" keeps at most one decimal, so 37.5 prints as "37.5".
					CountCell.Text = "(" + votePercent.ToString("##.#") + "%) " +  "(" + Conversion.Fix(pollResults[i]) + " votes)";
				}

				CountCell.HorizontalAlign = HorizontalAlign.Left;
				CountCell.VerticalAlign = VerticalAlign.Top;
				ResultsRow.Cells.Add(ChoiceCell);
				ResultsRow.Cells.Add(BarCell);
				ResultsRow.Cells.Add(CountCell);
				PollResultTable.Rows.Add(ResultsRow);

				// This gives the same figure as voteSum. The field starts at zero because each
				// request gets a new page instance.
				totalVotes = totalVotes + Convert.ToInt32(Conversion.Fix(pollResults[i]));
			}
			// The empty row separates the answers from the total line.
			SeparatorRow = new TableRow();  
			SeparatorRow.Cells.Add(new TableCell());
			PollResultTable.Rows.Add(SeparatorRow);
			
			TableRow TotalRow = new TableRow();
			TableCell TotalCell = new TableCell();
			TotalCell.Text = "Total Votes: " + totalVotes;	
			TotalRow.Cells.Add(TotalCell);
			PollResultTable.Rows.Add(TotalRow);

			ResultsPanel.Controls.Add(PollResultTable);                       
		}
	}
}
