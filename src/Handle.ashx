<%@ WebHandler Language="C#" CodeBehind="Handle.ashx.cs" Class="FileDown.Handle" %>
