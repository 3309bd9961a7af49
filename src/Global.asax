<%@ Application Inherits="Simple_PM.MvcApplication" Language="C#" %>
