<%@ Page Language="C#" AutoEventWireup="false" Inherits="ASPNET.StarterKit.Communities.PollResults" %>
<html><body><asp:Panel ID="ResultsPanel" runat="server" /></body></html>
