<%@ Application Codebehind="Global.asax.cs" Inherits="QuanLySanXuat.MvcApplication" Language="C#" %>
