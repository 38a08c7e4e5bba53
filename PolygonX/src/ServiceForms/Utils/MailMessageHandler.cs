namespace PolygonX.view.ServiceForms.Utils
{
    /// <summary>
    /// A mail a control asks to send (FeedbackControl.FeedbackSend).
    /// </summary>
    public delegate void MailMessageHandler(object sender, MailMessageParams e);
}
