/*
 * Shows one poll and turns the user's input into a PollingResponse. The constructor only styles
 * the children and adds none of them; SetPollingParams must run first, since it rebuilds the child
 * list, measures the question and stacks the answer area, send button and close button downwards,
 * sizing the control to fit. The send button raises SendPollingResult with the answer read from
 * the current controls, and the close button raises Closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PeldaVia.WebApi.WebApi.CustomerPolling.DataContracts;
using PolygonX.Properties;
using PolygonX.view.utils;

namespace PolygonX.view.ServiceForms.PollingForms
{
    /// <summary>
    /// One poll of the cloud service: its question and, by its type, a text field, one choice or
    /// several choices. Send hands the answer to SendPollingResult.
    /// </summary>
    public class PollingControl : UserControl
    {
        public event EventHandler Closing;
        public event EventHandler<PollingResponse> SendPollingResult;

        /// <summary>
        /// Set by SetPollingParams; SendButton_Click reads its Id.
        /// </summary>
        public PollingDto Polling { get; private set; }

        private readonly Label questionLabel = new Label();
        private readonly TextBox answerTB = new TextBox();
        /// <summary>
        /// Holds the radio buttons or check boxes of the current poll, in the order of its
        /// Variants.
        /// </summary>
        private readonly List<ButtonBase> choices = new List<ButtonBase>();
        private readonly ButtonWithCustomAlignmentClass sendButton = new ButtonWithCustomAlignmentClass();
        private readonly Button closeBtn = new Button();

        public PollingControl()
        {
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Font = new Font("Trebuchet MS", 13, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(48, 48, 48);
            Size = new Size(351, 200);

            closeBtn.FlatStyle = FlatStyle.Flat;
            closeBtn.FlatAppearance.BorderSize = 0;
            closeBtn.BackgroundImage = Resources.FormCloseButton;
            closeBtn.BackgroundImageLayout = ImageLayout.Center;
            closeBtn.Size = new Size(24, 24);
            closeBtn.Click += (s, e) => Closing?.Invoke(this, EventArgs.Empty);

            questionLabel.Location = new Point(20, 36);
            // Height stays 0 until SetPollingParams measures the question.
            questionLabel.Size = new Size(311, 0);
            questionLabel.AutoSize = false;

            sendButton.BackgroundImage = Resources.ButtonEnterOn;
            sendButton.BackgroundImageLayout = ImageLayout.None;
            sendButton.ForeColor = Color.White;
            sendButton.Size = new Size(203, 52);
            sendButton.Text = Trans.T("L_FEEDBACK_SEND");
            sendButton.Click += SendButton_Click;
        }

        /// <summary>
        /// Lays the control out for the poll; the height follows the question and the choices.
        /// </summary>
        public void SetPollingParams(PollingDto polling)
        {
            Polling = polling;
            SuspendLayout();
            // Removes the previous poll's controls; clearing choices too keeps the response from
            // reading stale buttons.
            Controls.Clear();
            choices.Clear();

            questionLabel.Text = polling.Text;
            // Measured with word wrap at the label's 311 px width, plus 4 px; a question measuring
            // 34 px gives a height of 38, a Bottom of 74 and y of 84.
            questionLabel.Height = TextRenderer.MeasureText(polling.Text ?? string.Empty, Font, new Size(questionLabel.Width, 0), TextFormatFlags.WordBreak).Height + 4;
            int y = questionLabel.Bottom + 10;

            // Text polls get a free-text box; every other type lists choices.
            if (polling.Type == PollingType.Text)
            {
                answerTB.Multiline = true;
                answerTB.Location = new Point(20, y);
                answerTB.Size = new Size(311, 100);
                Controls.Add(answerTB);
                y = answerTB.Bottom + 10;
            }
            else
            {
                // A poll with null Variants gets no choices.
                foreach (string variant in polling.Variants ?? new string[0])
                {
                    // Single gives radio buttons, which share this control as their container and
                    // so allow one checked at a time; any other non-text type gives check boxes.
                    ButtonBase choice = polling.Type == PollingType.Single ? (ButtonBase)new RadioButton() : new CheckBox();
                    choice.Text = variant;
                    choice.Location = new Point(20, y);
                    choice.Size = new Size(311, 24);
                    choices.Add(choice);
                    Controls.Add(choice);
                    // 24 px per row plus a 2 px gap; three variants from y 84 sit at 84, 110 and
                    // 136, leaving y at 162, then 172 after the gap below.
                    y += 26;
                }
                y += 10;
            }

            // Centred as (351 - 203) / 2 = 74.
            sendButton.Location = new Point((Width - sendButton.Width) / 2, y);
            closeBtn.Location = new Point(Width - closeBtn.Width - 6, 6);
            // Re-added after Controls.Clear; the send button is only clickable from here on, so
            // Polling is set before any click.
            Controls.Add(questionLabel);
            Controls.Add(sendButton);
            Controls.Add(closeBtn);
            // With y at 172 the button ends at 224, so the control becomes 244 px high.
            Height = sendButton.Bottom + 20;
            ResumeLayout();
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            // Response_Text is the text box's text for every type; Response_Single is the first
            // checked radio's text, or null when none is checked or the poll uses check boxes;
            // Response_Several holds one flag per check box in order, and is empty for other
            // types.
            SendPollingResult?.Invoke(this, new PollingResponse
            {
                PollId = Polling.Id,
                Response_Text = answerTB.Text,
                Response_Single = choices.OfType<RadioButton>().FirstOrDefault(c => c.Checked)?.Text,
                Response_Several = choices.OfType<CheckBox>().Select(c => c.Checked).ToArray()
            });
        }
    }
}
