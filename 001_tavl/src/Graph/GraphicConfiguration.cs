using System;
using ZedGraph;

namespace tavl.Graph
{
    /// <summary>
    /// Serializable set of display options for one plotted source: line, fill, symbol, ZedGraph
    /// step type and activity spans.
    /// </summary>
    [Serializable]
    public sealed class GraphicConfiguration
    {
		public bool ShowLine { get; set; }
		public bool FillLine { get; set; }
		public float SymbolSize { get; set; }
	    public int SymbolType { get; set; }
        public string Source { get; set; }
		public StepType StepType { get; set; }
		public bool ShowActivitySpans { get; set; }
	}
}
