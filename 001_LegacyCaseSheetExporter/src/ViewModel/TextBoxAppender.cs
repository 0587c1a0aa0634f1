/*
 * log4net appender that passes each event's rendered message to a line-writer callback, dropping
 * events once the cap given at construction is reached, until Reset.
 */
using System;
using log4net.Appender;
using log4net.Core;

namespace LegacyCaseSheetExporter.ViewModel
{
    public class TextBoxAppender : AppenderSkeleton
    {
        private readonly Action<string> _textBoxLineWriter;
        private readonly int _maxRows;
        private int _rowCount;

        public TextBoxAppender(Action<string> textBoxLineWriter, int maxRows)
        {
            _textBoxLineWriter = textBoxLineWriter;
            _maxRows = maxRows;
        }

        protected override void Append(LoggingEvent lgEvent)
        {
            UpdateTxt(lgEvent);
        }

        private void UpdateTxt(LoggingEvent lgEvent)
        {
            // Events past the cap are discarded, not queued; with the 1000 set by ViewModelMain,
            // the 1001st message is lost.
            if (_rowCount >= _maxRows) return;

            _rowCount++;
            _textBoxLineWriter?.Invoke(lgEvent.RenderedMessage);
        }

        public void Reset()
        {
            _rowCount = 0;
        }
    }
}
