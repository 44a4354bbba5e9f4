<%@ Application Codebehind="Global.asax.cs" Inherits="WMSPDA.MvcApplication" Language="C#" %>
