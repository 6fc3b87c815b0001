<%@ Page Language="C#" CodeFile="Logout.aspx.cs" Inherits="Logout" %>
