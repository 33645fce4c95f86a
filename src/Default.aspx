<%@ Page Language="C#" %>
<html><body>Polls: <a href="PollResults.aspx?Poll_ID=1">1</a> <a href="PollResults.aspx?Poll_ID=2">2</a> <a href="PollResults.aspx?Poll_ID=3">3</a></body></html>
