// Stands in for DevExpress (the criteria language of DevExpress.Data.Filtering that grid filters and
// format condition expressions are written in): a small parser and evaluator of that language.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Parses expressions such as "[Speed] > 10 And Not [Name] Like 'A%'", "[Selected] == True",
    /// "[Id] In (1, 2)", "[Date] Between(#2020-01-01#, #2020-02-01#)", "[Comment] Is Null",
    /// "Contains([Name], 'x')" and evaluates them against a row's field values.
    /// </summary>
    internal static class Criteria
    {
        public abstract class Node
        {
            public abstract object Evaluate(Func<string, object> field);
        }

        /// <summary>
        /// Empty text throws FormatException here, unlike DevExpress, where CriteriaOperator.Parse
        /// returns null for an empty string. The result is also an evaluator node rather than a
        /// CriteriaOperator tree.
        /// </summary>
        public static Node Parse(string text)
        {
            var parser = new Parser(text);
            var node = parser.ParseOr();
            if (!parser.AtEnd) throw new FormatException("Unexpected text in filter at " + parser.Position + ": " + text);
            return node;
        }

        public static bool IsTrue(object value)
        {
            return value is bool && (bool)value;
        }

        private static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }

        private static bool IsNumber(object value)
        {
            return value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal;
        }

        /// <summary>Orders two values: empty first, numbers by value, text to the other's type where it converts.</summary>
        public static int Compare(object a, object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an == bn ? 0 : an ? -1 : 1;
            if (IsNumber(a) && IsNumber(b))
            {
                if (a is double || a is float || b is double || b is float)
                    return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
                return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
            }
            if (a is string && !(b is string)) a = ConvertLike(a, b);
            else if (b is string && !(a is string)) b = ConvertLike(b, a);
            if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.CurrentCulture);
            if (IsNumber(a) && IsNumber(b)) return Compare(a, b);
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            if (a is bool || b is bool) return Convert.ToBoolean(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToBoolean(b, CultureInfo.InvariantCulture));
            if (a is Enum || b is Enum) return Convert.ToInt64(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToInt64(b, CultureInfo.InvariantCulture));
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        private static object ConvertLike(object text, object sample)
        {
            try
            {
                if (sample is Enum) return Enum.Parse(sample.GetType(), (string)text, true);
                if (IsNumber(sample)) return decimal.Parse((string)text, NumberStyles.Any, CultureInfo.InvariantCulture);
                return Convert.ChangeType(text, sample.GetType(), CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                return text;
            }
        }

        public static bool AreEqual(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return Compare(a, b) == 0;
        }

        private sealed class Field : Node
        {
            public string Name;
            public override object Evaluate(Func<string, object> field) { return field(Name); }
        }

        private sealed class Constant : Node
        {
            public object Value;
            public override object Evaluate(Func<string, object> field) { return Value; }
        }

        private sealed class Unary : Node
        {
            public string Op;
            public Node Operand;
            public override object Evaluate(Func<string, object> field)
            {
                object v = Operand.Evaluate(field);
                switch (Op)
                {
                    case "not": return !IsTrue(v);
                    case "isnull": return IsNull(v);
                    case "isnotnull": return !IsNull(v);
                    default: return IsNumber(v) ? (object)(-Convert.ToDecimal(v, CultureInfo.InvariantCulture)) : null;
                }
            }
        }

        private sealed class Binary : Node
        {
            public string Op;
            public Node Left, Right;
            public override object Evaluate(Func<string, object> field)
            {
                if (Op == "and") return IsTrue(Left.Evaluate(field)) && IsTrue(Right.Evaluate(field));
                if (Op == "or") return IsTrue(Left.Evaluate(field)) || IsTrue(Right.Evaluate(field));
                object a = Left.Evaluate(field), b = Right.Evaluate(field);
                switch (Op)
                {
                    case "=": return AreEqual(a, b);
                    case "<>": return !AreEqual(a, b);
                    case "like": return !IsNull(a) && !IsNull(b) && Like(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture));
                }
                if (IsNull(a) || IsNull(b)) return false;
                int c = Compare(a, b);
                switch (Op)
                {
                    case "<": return c < 0;
                    case "<=": return c <= 0;
                    case ">": return c > 0;
                    default: return c >= 0;
                }
            }

            private static bool Like(string value, string pattern)
            {
                var regex = new StringBuilder("^");
                foreach (char ch in pattern)
                    regex.Append(ch == '%' ? ".*" : ch == '_' ? "." : Regex.Escape(ch.ToString()));
                return Regex.IsMatch(value, regex.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
        }

        private sealed class InList : Node
        {
            public Node Operand;
            public List<Node> Items;
            public override object Evaluate(Func<string, object> field)
            {
                object v = Operand.Evaluate(field);
                return Items.Any(i => AreEqual(v, i.Evaluate(field)));
            }
        }

        private sealed class Between : Node
        {
            public Node Operand, Low, High;
            public override object Evaluate(Func<string, object> field)
            {
                object v = Operand.Evaluate(field);
                if (IsNull(v)) return false;
                return Compare(v, Low.Evaluate(field)) >= 0 && Compare(v, High.Evaluate(field)) <= 0;
            }
        }

        private sealed class Function : Node
        {
            public string Name;
            public List<Node> Args;
            public override object Evaluate(Func<string, object> field)
            {
                var values = Args.Select(a => a.Evaluate(field)).ToList();
                Func<int, string> text = i => i < values.Count && !IsNull(values[i]) ? Convert.ToString(values[i], CultureInfo.CurrentCulture) : null;
                switch (Name)
                {
                    case "contains": return text(0) != null && text(1) != null && text(0).IndexOf(text(1), StringComparison.CurrentCultureIgnoreCase) >= 0;
                    case "startswith": return text(0) != null && text(1) != null && text(0).StartsWith(text(1), StringComparison.CurrentCultureIgnoreCase);
                    case "endswith": return text(0) != null && text(1) != null && text(0).EndsWith(text(1), StringComparison.CurrentCultureIgnoreCase);
                    case "isnullorempty": return string.IsNullOrEmpty(text(0));
                    // Always returns whether the first argument is null and ignores any second
                    // one, unlike DevExpress, whose two-argument IsNull(value, result) returns
                    // result when value is null.
                    case "isnull": return IsNull(values.FirstOrDefault());
                    case "upper": return text(0) == null ? null : text(0).ToUpper(CultureInfo.CurrentCulture);
                    case "lower": return text(0) == null ? null : text(0).ToLower(CultureInfo.CurrentCulture);
                    case "len": return text(0) == null ? null : (object)text(0).Length;
                    case "trim": return text(0) == null ? null : text(0).Trim();
                    // Only the functions above are known, and an unknown name is reported only
                    // when the expression is evaluated, not when it is parsed. The DevExpress
                    // criteria language also has others, such as Iif, Concat and Substring.
                    default: throw new FormatException("Unknown function in filter: " + Name);
                }
            }
        }

        private sealed class Parser
        {
            private readonly string _text;
            private int _pos;

            public Parser(string text)
            {
                _text = text;
            }

            public int Position { get { return _pos; } }

            public bool AtEnd
            {
                get
                {
                    SkipSpaces();
                    return _pos >= _text.Length;
                }
            }

            private void SkipSpaces()
            {
                while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos])) _pos++;
            }

            private bool TryWord(string word)
            {
                SkipSpaces();
                if (string.Compare(_text, _pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
                int end = _pos + word.Length;
                if (char.IsLetter(word[0]) && end < _text.Length && (char.IsLetterOrDigit(_text[end]) || _text[end] == '_')) return false;
                _pos = end;
                return true;
            }

            private void Expect(string word)
            {
                if (!TryWord(word)) throw new FormatException("'" + word + "' expected in filter at " + _pos + ": " + _text);
            }

            public Node ParseOr()
            {
                var left = ParseAnd();
                while (TryWord("or") || TryWord("||")) left = new Binary { Op = "or", Left = left, Right = ParseAnd() };
                return left;
            }

            private Node ParseAnd()
            {
                var left = ParseNot();
                while (TryWord("and") || TryWord("&&")) left = new Binary { Op = "and", Left = left, Right = ParseNot() };
                return left;
            }

            private Node ParseNot()
            {
                if (TryWord("not") || (!Peek("!=") && TryWord("!"))) return new Unary { Op = "not", Operand = ParseNot() };
                return ParseComparison();
            }

            private bool Peek(string text)
            {
                SkipSpaces();
                return string.Compare(_text, _pos, text, 0, text.Length, StringComparison.Ordinal) == 0;
            }

            private Node ParseComparison()
            {
                var left = ParseUnary();
                foreach (var op in new[] { "==", "<>", "!=", "<=", ">=", "=", "<", ">" })
                {
                    if (!TryWord(op)) continue;
                    string normalized = op == "==" ? "=" : op == "!=" ? "<>" : op;
                    return new Binary { Op = normalized, Left = left, Right = ParseUnary() };
                }
                if (TryWord("is"))
                {
                    bool not = TryWord("not");
                    Expect("null");
                    return new Unary { Op = not ? "isnotnull" : "isnull", Operand = left };
                }
                int save = _pos;
                bool negate = TryWord("not");
                if (TryWord("like"))
                {
                    Node like = new Binary { Op = "like", Left = left, Right = ParseUnary() };
                    return negate ? new Unary { Op = "not", Operand = like } : like;
                }
                if (TryWord("in"))
                {
                    Expect("(");
                    var items = new List<Node>();
                    if (!TryWord(")"))
                    {
                        do items.Add(ParseUnary()); while (TryWord(","));
                        Expect(")");
                    }
                    Node inList = new InList { Operand = left, Items = items };
                    return negate ? new Unary { Op = "not", Operand = inList } : inList;
                }
                if (TryWord("between"))
                {
                    Expect("(");
                    var low = ParseUnary();
                    Expect(",");
                    var high = ParseUnary();
                    Expect(")");
                    Node between = new Between { Operand = left, Low = low, High = high };
                    return negate ? new Unary { Op = "not", Operand = between } : between;
                }
                _pos = save;
                return left;
            }

            /// <summary>
            /// Only unary minus is read here, so binary arithmetic such as [A] + 1 leaves text that
            /// Parse then rejects, unlike the DevExpress criteria language, which has +, -, *, /
            /// and %.
            /// </summary>
            private Node ParseUnary()
            {
                if (TryWord("-")) return new Unary { Op = "neg", Operand = ParsePrimary() };
                return ParsePrimary();
            }

            private Node ParsePrimary()
            {
                SkipSpaces();
                if (_pos >= _text.Length) throw new FormatException("Unexpected end of filter: " + _text);
                char ch = _text[_pos];
                if (ch == '(')
                {
                    _pos++;
                    var inner = ParseOr();
                    Expect(")");
                    return inner;
                }
                if (ch == '[')
                {
                    int end = _text.IndexOf(']', _pos);
                    if (end < 0) throw new FormatException("']' expected in filter: " + _text);
                    var name = _text.Substring(_pos + 1, end - _pos - 1);
                    _pos = end + 1;
                    return new Field { Name = name };
                }
                if (ch == '\'')
                {
                    var value = new StringBuilder();
                    _pos++;
                    while (true)
                    {
                        if (_pos >= _text.Length) throw new FormatException("Unterminated text in filter: " + _text);
                        if (_text[_pos] == '\'')
                        {
                            if (_pos + 1 < _text.Length && _text[_pos + 1] == '\'') { value.Append('\''); _pos += 2; continue; }
                            _pos++;
                            break;
                        }
                        value.Append(_text[_pos++]);
                    }
                    return new Constant { Value = value.ToString() };
                }
                if (ch == '#')
                {
                    int end = _text.IndexOf('#', _pos + 1);
                    if (end < 0) throw new FormatException("'#' expected in filter: " + _text);
                    var date = DateTime.Parse(_text.Substring(_pos + 1, end - _pos - 1), CultureInfo.InvariantCulture);
                    _pos = end + 1;
                    return new Constant { Value = date };
                }
                if (char.IsDigit(ch) || ch == '.')
                {
                    int start = _pos;
                    while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.')) _pos++;
                    var number = _text.Substring(start, _pos - start);
                    while (_pos < _text.Length && char.IsLetter(_text[_pos])) _pos++;
                    if (number.Contains(".")) return new Constant { Value = decimal.Parse(number, CultureInfo.InvariantCulture) };
                    long integer = long.Parse(number, CultureInfo.InvariantCulture);
                    return new Constant { Value = integer <= int.MaxValue ? (object)(int)integer : integer };
                }
                if (char.IsLetter(ch))
                {
                    int start = _pos;
                    while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_')) _pos++;
                    var word = _text.Substring(start, _pos - start);
                    switch (word.ToLowerInvariant())
                    {
                        case "true": return new Constant { Value = true };
                        case "false": return new Constant { Value = false };
                        case "null": return new Constant { Value = null };
                    }
                    Expect("(");
                    var args = new List<Node>();
                    if (!TryWord(")"))
                    {
                        do args.Add(ParseOr()); while (TryWord(","));
                        Expect(")");
                    }
                    return new Function { Name = word.ToLowerInvariant(), Args = args };
                }
                throw new FormatException("Unexpected '" + ch + "' in filter at " + _pos + ": " + _text);
            }
        }
    }
}
