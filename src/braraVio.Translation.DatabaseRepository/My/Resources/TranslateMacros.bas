Attribute VB_Name = "TranslateMacros"
' Gives the database's VBA a Translation function for tags: a user form or control whose Tag
' holds a translation identifier shows the text of that identifier in the current language.
Option Explicit

Public Function Translation(ByVal Identifier As String) As String
    Translation = Application.Evaluate("Translation(""" & Identifier & """, """")")
End Function

Public Sub TranslateForm(ByVal Form As Object)
    Dim Control As Object
    If Form.Tag <> "" Then Form.Caption = Translation(Form.Tag)
    For Each Control In Form.Controls
        If Control.Tag <> "" Then Control.Caption = Translation(Control.Tag)
    Next
End Sub
