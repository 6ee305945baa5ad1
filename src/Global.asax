<%@ Application Codebehind="Global.asax.cs" Inherits="MenuRazor.MvcApplication" Language="C#" %>
