using System;
using CCI_Library;

namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// Set-only message: MCCF &lt;macro name&gt;. It has no query form and no reply state, so it
    /// always counts as initialized.
    /// </summary>
    public class MCCFMsg : IMessageBuilder, IInitialized
    {
        private string myMacroName;
        /// <summary>
        /// Gets or sets the name of the macro.
        /// </summary>
        /// <value>
        /// The name of the macro.
        /// </value>
        public string MacroName { get => myMacroName; set => myMacroName = value; }
        /// <summary>
        /// Initializes a new instance of the <see cref="MCCFMsg" /> class.
        /// </summary>
        public MCCFMsg()
        {
            MacroName = String.Empty;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="MCCFMsg" /> class.
        /// </summary>
        /// <param name="Msg">The MSG.</param>
        public MCCFMsg(MCCFMsg Msg)
        {
            MacroName = Msg.MacroName;
        }
        /// <summary>
        /// Build the query message
        /// </summary>
        /// <returns>
        /// An empty message
        /// </returns>
        public ByteBuffer BuildQueryMsg()
        {
            // The buffer stays empty because this message has no query form.
            return new ByteBuffer();
        }

        /// <summary>
        /// Build set message
        /// </summary>
        /// <returns>
        /// Set message
        /// </returns>
        public ByteBuffer BuildSetMsg()
        {
            ByteBuffer BBuf = new ByteBuffer();
            // An empty name still yields "MCCF " with a trailing space.
            string Cmd = String.Format("{0} {1}", "MCCF", MacroName);
            BBuf.Append(StringUtil.toByteArray(Cmd));
            return BBuf;
        }
        /// <summary>
        /// Reinitialize the props to their default state and clear class status variables.
        /// </summary>
        public void Reinitialize()
        {
        }

        /// <summary>
        /// Objects all props have been initialized
        /// </summary>
        /// <returns>
        /// true is complete
        /// </returns>
        public bool IsInitialized()
        {
            // Nothing waits on a reply, so the message is ready as soon as it exists.
            return true;
        }
    }
}
