using System.Runtime.InteropServices;
using System.Text;
namespace Resources
{
    /// <summary>
    /// Auto layout and the CharSet only affect how the type would be marshalled to native code. The
    /// class holds static state only, so nothing here depends on field order.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    class StringTable
    {
        /// <summary>
        /// This holds the block after the static constructor has restored it in place. Every
        /// accessor reads byte ranges out of this one array. It must not be modified after
        /// construction, or strings decoded later will differ from those already cached.
        /// </summary>
        internal static byte[] EncodedData;
        /// <summary>
        /// This cache has one slot per accessor, numbered 0 to 279, so it needs at least 280
        /// entries. A null slot means that text has not been decoded yet. Adding an accessor with
        /// index 280 or higher needs this size raised first, or the store in DecodeString throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static string[] DecodedStrings = new string[280];
        /// <summary>
        /// The runtime runs the static constructor once, before the first accessor call. Because of
        /// that, the in-place XOR below is applied exactly once. Running it a second time on the
        /// same array would re-encode the bytes.
        /// </summary>
        static StringTable()
        {
            // The accessors address this block by byte offset. The ranges are laid end to end,
            // each text starting where the previous one ends. The last range, 4986 plus 28, ends
            // at byte 5014, so the block must be at least that long. Inserting, removing or
            // resizing any text shifts every later offset, and all following accessors must be
            // updated to match.
            byte[] blob = new byte[] {
135,134,223,200,218,204,196,201,205,196,247,192,210,196,204,193,
213,220,152,214,201,209,217,207,146,219,209,194,150,214,216,199,
239,234,236,240,174,234,244,228,246,230,228,172,171,244,233,234,
241,254,181,234,251,235,232,244,252,244,227,188,187,228,241,249,
140,159,141,154,154,169,173,164,174,166,164,160,170,171,196,181,
187,168,171,212,211,146,149,158,223,128,149,157,144,131,145,134,
190,230,229,186,163,160,167,168,239,176,180,160,178,162,169,170,
180,178,172,182,172,182,178,186,145,188,165,189,178,247,186,186,
94,11,90,76,77,64,90,72,80,3,84,73,67,7,84,87,
95,77,81,86,75,76,28,80,91,80,66,94,70,95,91,91,
111,43,123,125,111,123,105,89,106,102,32,114,114,102,104,96,
58,105,125,122,113,105,121,111,107,51,99,127,119,103,103,125,
5,31,72,10,1,26,0,9,66,13,15,21,70,5,1,69,
8,30,11,13,17,13,25,25,38,1,17,8,37,3,21,7,
62,62,56,105,40,46,37,33,39,39,13,36,35,51,3,48,
59,41,60,121,61,48,41,49,54,115,62,62,34,119,39,33,
203,217,220,135,164,165,250,230,246,131,237,196,195,211,227,208,
219,201,220,234,214,202,200,217,221,196,222,145,196,210,199,193,
229,249,237,169,232,238,229,225,231,231,228,228,240,238,231,224,
167,160,247,235,247,248,245,243,243,255,173,170,251,226,224,240,
142,214,211,155,139,138,130,139,141,145,131,132,130,218,223,151,
159,136,140,150,140,154,152,192,201,129,149,146,153,129,145,135,
179,152,169,191,171,171,241,246,176,166,163,174,176,162,182,188,
153,183,189,184,172,186,184,224,159,186,179,163,185,167,188,186,
68,78,8,90,75,67,74,0,86,70,83,85,28,7,105,76,
89,73,87,73,86,80,82,88,18,64,85,93,80,26,64,80,
121,127,40,111,111,102,96,104,102,46,45,118,103,115,103,109,
126,116,127,36,83,90,89,73,85,70,81,67,82,72,80,84,
62,42,55,45,39,61,47,2,23,15,4,65,8,8,16,69,
9,15,25,11,10,95,17,20,17,1,31,1,30,24,26,16,
106,57,45,42,33,57,41,63,59,99,55,32,50,36,44,33,
53,60,14,18,10,113,17,56,55,39,23,36,55,37,48,123,
249,194,198,206,194,202,229,195,209,215,193,207,197,194,242,238,
238,155,245,220,219,203,251,200,211,193,212,145,223,196,148,212,
230,249,237,232,234,246,172,255,247,237,238,232,232,224,164,236,
244,187,236,241,251,191,242,242,230,250,246,248,245,246,224,252,
133,133,200,136,156,138,141,195,223,204,182,170,178,201,169,128,
159,143,191,140,159,141,152,198,164,194,222,193,216,198,218,197,
241,168,167,164,190,160,162,168,172,183,239,160,182,183,234,189,
187,182,180,186,182,173,179,176,183,158,181,180,162,247,249,245,
75,73,75,4,74,74,74,74,15,75,73,75,6,10,4,98,
85,84,95,85,91,31,127,85,64,92,93,84,84,69,91,66,
121,110,122,41,99,106,105,121,107,109,103,33,98,98,112,96,
121,111,113,118,112,88,115,114,117,127,117,49,91,114,113,97,
74,70,72,46,1,0,11,1,7,67,35,9,20,8,9,0,
29,20,23,30,18,26,92,16,23,22,4,81,30,24,25,16,
106,57,45,35,43,44,56,36,45,45,8,46,49,103,48,42,
122,22,61,60,42,127,61,125,22,54,49,53,58,62,58,48,
138,134,136,238,193,192,203,193,199,131,227,201,212,200,201,192,
216,201,215,206,205,218,206,157,212,210,220,194,211,154,196,218,
249,226,252,224,248,234,172,255,231,233,229,226,242,238,235,235,
192,244,247,244,196,240,243,240,178,222,245,244,226,254,250,242,
135,142,141,157,135,129,139,205,143,150,148,132,149,143,145,145,
158,148,143,151,222,141,153,142,134,156,130,148,130,133,157,148,
166,235,160,160,169,167,225,186,163,183,165,179,230,170,165,183,
177,174,182,184,168,190,181,177,179,177,188,180,162,165,181,187,
89,66,77,71,90,15,64,68,65,70,78,82,67,7,66,68,
83,87,77,75,91,115,85,94,87,93,67,84,22,69,81,67,
101,96,109,109,102,110,126,105,34,111,105,98,99,105,119,96,
58,105,125,115,123,124,104,116,125,125,64,125,119,110,125,123,
13,59,9,28,29,10,8,30,3,5,5,65,11,2,0,12,
27,91,8,24,11,12,25,17,27,5,21,29,31,20,17,27,
57,46,104,61,43,55,56,109,43,45,48,52,50,103,48,32,
55,43,52,56,42,58,17,56,55,39,23,36,55,37,48,117,
217,206,196,207,131,219,201,222,214,153,128,129,224,230,237,233,
255,255,254,248,247,243,156,237,243,224,227,145,247,196,199,208,
254,248,233,249,254,161,229,238,237,211,242,238,242,226,231,241,
243,244,246,185,251,241,253,255,254,246,244,196,248,250,225,225,
143,203,142,134,156,207,152,133,139,144,192,140,131,130,144,140,
148,156,183,137,155,145,220,176,151,150,132,182,131,150,134,145,
143,179,161,189,131,160,162,164,182,172,178,168,168,160,228,177,
179,184,179,249,184,190,181,177,183,183,134,154,130,247,153,176,
79,95,111,92,79,93,72,13,192,163,180,1,107,72,74,76,
78,84,74,80,80,88,28,88,64,65,95,67,96,124,96,21,
71,110,109,125,73,122,109,127,102,35,226,129,146,39,86,96,
105,110,117,124,62,111,110,114,102,118,115,101,127,120,122,53,
12,4,26,73,26,7,5,30,66,14,5,4,18,14,10,2,
55,18,27,11,17,15,20,18,28,22,80,1,4,24,0,16,
41,63,45,45,3,58,56,40,38,99,38,46,52,103,106,101,
19,47,43,121,46,45,57,43,59,60,37,34,118,36,32,52,
222,206,136,222,199,195,192,141,192,198,128,211,195,212,208,202,
200,222,220,153,223,217,200,216,192,196,209,195,210,153,249,220,
233,249,231,249,230,224,226,232,162,240,244,224,255,244,164,240,
244,246,237,237,251,251,197,242,231,179,229,255,251,226,224,240,
142,203,140,156,156,134,130,138,194,151,136,136,149,199,137,128,
159,143,145,151,153,209,220,173,128,156,132,148,149,131,157,154,
164,235,186,172,189,186,161,168,177,227,183,168,178,175,228,177,
178,190,248,183,187,167,168,253,191,182,181,165,191,185,179,251,
103,66,75,91,65,95,68,66,76,70,0,83,67,84,80,74,
72,94,92,109,86,90,28,80,87,86,68,88,88,80,20,80,
100,111,109,109,46,110,98,105,34,119,104,100,38,119,118,96,
108,114,119,108,109,63,111,105,115,103,117,49,127,100,52,119,
11,8,3,71,58,29,5,12,14,67,5,15,2,2,0,38,
21,21,22,28,29,11,92,9,29,83,3,5,23,5,0,85,
62,57,33,40,34,3,37,46,39,45,51,36,102,46,42,51,
59,55,49,61,29,48,50,51,55,48,36,113,34,56,116,35,
207,217,193,207,215,255,222,194,214,198,195,213,207,200,202,133,
213,221,222,244,215,220,206,210,194,219,223,223,211,151,209,199,
248,228,250,220,224,226,249,249,231,231,160,231,233,245,164,241,
242,242,235,185,243,250,249,233,251,253,247,220,227,227,241,241,
202,41,95,201,163,138,137,153,139,141,135,193,130,130,144,128,
153,143,157,157,179,144,146,148,134,156,130,152,152,144,212,55,
125,235,232,189,188,166,173,161,226,167,161,184,181,231,168,160,
188,175,149,182,176,182,168,178,160,186,190,182,130,178,181,184,
89,124,77,75,75,87,107,66,77,68,76,68,6,106,65,64,
78,86,93,92,74,86,82,90,208,179,150,114,89,66,88,81,
42,101,103,125,46,107,101,126,114,98,116,98,110,39,105,96,
127,111,113,119,121,63,105,109,118,114,100,116,90,126,119,112,
4,24,13,73,28,10,10,31,7,16,8,65,0,6,13,9,
31,31,53,16,29,13,19,13,26,28,30,20,86,0,21,1,
41,35,44,38,41,111,62,40,49,55,47,51,35,35,100,49,
50,62,120,41,44,58,42,52,61,38,35,113,37,35,53,33,
207,230,193,202,220,192,220,197,205,205,197,129,209,198,208,198,
210,223,215,222,158,205,217,206,198,220,194,212,150,209,213,220,
230,238,236,178,174,253,233,249,240,250,233,239,225,196,235,240,
246,255,184,247,241,235,188,248,252,230,253,244,228,246,224,240,
202,156,129,135,138,128,155,158,143,144,205,149,131,134,137,150,
185,146,139,154,145,188,147,145,158,146,146,185,153,132,128,162,
175,169,173,177,134,160,191,185,163,183,173,166,180,170,183,160,
190,188,189,191,183,173,185,187,189,171,178,163,183,161,177,186,
90,78,90,72,88,70,90,76,78,71,73,76,85,66,64,66,
95,76,93,91,72,86,89,74,0,99,66,94,85,82,71,70,
42,103,103,102,101,122,124,45,113,104,105,113,118,98,96,63,
58,86,113,122,108,112,111,114,116,103,48,69,115,118,121,102,
39,14,13,29,7,1,11,77,1,12,14,21,20,8,8,22,
90,14,22,24,8,30,21,17,19,17,28,20,76,87,54,7,
37,60,59,44,60,111,56,44,32,48,96,52,40,38,50,36,
51,55,57,59,50,58,102,125,4,24,4,28,51,50,32,18,
223,202,218,205,221,202,216,217,203,205,199,210,136,205,215,202,
212,149,218,216,213,252,211,200,222,215,144,223,217,195,148,198,
235,253,237,169,253,234,248,249,235,237,231,242,197,232,241,233,
254,187,246,246,234,191,238,248,243,247,176,226,243,227,224,252,
132,140,155,211,206,193,152,128,146,162,148,142,139,142,135,197,
137,158,140,141,151,145,155,142,210,129,149,129,154,150,151,144,
234,188,169,186,238,186,162,172,180,162,169,173,167,165,168,160,
225,251,173,170,183,177,187,253,191,188,166,180,246,177,181,185,
70,73,73,74,69,21,12,108,86,76,77,72,69,7,87,64,
78,79,81,87,89,76,28,79,87,67,92,80,85,82,20,66,
107,120,40,109,107,97,101,104,102,56,32,116,117,110,106,98,
58,118,119,111,123,63,122,124,126,127,114,112,117,124,46,53,
62,39,59,73,95,65,94,77,11,16,64,15,9,19,68,6,
21,21,30,16,25,10,14,28,16,31,21,81,25,25,84,1,
34,34,59,105,61,54,63,57,39,46,37,57,54,46,54,32,
62,41,61,63,43,49,56,47,55,37,63,58,51,51,56,60,
201,206,198,218,203,143,199,200,219,131,206,206,210,135,194,202,
207,213,220,213,215,220,217,211,193,214,144,223,217,195,148,211,
229,254,230,237,234,234,250,228,225,230,160,239,233,243,164,227,
245,238,246,253,250,250,253,254,230,250,230,240,226,242,240,231,
143,135,141,136,157,138,136,131,141,195,140,142,136,128,129,151,
218,141,153,149,151,155,149,147,132,146,156,152,146,215,152,156,
169,174,166,186,171,161,163,185,226,162,163,181,175,177,165,177,
191,191,182,182,170,255,181,179,177,191,165,181,179,179,162,180,
70,66,76,20,72,78,64,94,71,12,65,81,79,8,72,76,
89,94,86,74,91,16,93,94,70,90,70,80,66,82,88,92,
105,110,102,122,107,80,103,104,123,103,101,119,111,100,97,90,
115,127,104,117,107,120,117,115,77,122,116,124,115,114,96,114,
31,10,26,13,11,2,13,4,14,76,1,17,15,72,8,12,
25,30,22,10,27,80,10,28,30,26,20,16,2,18,91,20,
58,34,103,37,39,44,41,35,49,38,111,53,52,46,37,41,
117,58,40,48,113,51,53,62,55,61,35,52,121,51,49,52,
201,223,193,223,207,219,201,130,195,211,201,142,202,206,199,192,
212,200,221,150,204,218,207,216,220,215,213,195,196,216,198,216,
239,248,251,232,233,234,255,248,225,224,229,242,245,241,229,233,
243,255,253,225,238,246,238,248,205,242,228,225,250,246,250,202,
129,142,145,154,154,142,158,153,135,135,191,128,146,147,150,140,
155,151,167,157,159,134,143,153,147,138,131,174,154,146,146,129,
154,132,155,157,175,191,188,161,171,160,161,181,175,168,170,234,
176,168,183,183,136,148,136,240,159,182,181,165,145,162,181,167,
78,4,25,7,30,1,28,110,77,86,76,69,6,73,75,81,
26,73,93,88,90,31,80,84,81,86,94,66,83,23,81,71,
120,100,122,41,124,106,127,125,109,109,115,100,110,115,112,117,
105,33,55,54,127,111,117,48,102,124,127,125,101,57,98,126,
30,10,24,25,64,12,3,0,27,26,25,24,75,42,41,72,
30,31,23,58,17,10,16,25,82,29,31,5,86,4,13,27,
41,35,58,38,32,38,54,40,98,55,50,40,39,43,1,43,
46,62,42,121,63,127,42,60,62,58,52,113,100,103,121,54,
194,202,218,200,205,219,201,223,130,207,201,194,195,201,215,192,
154,208,221,192,144,252,211,200,222,215,144,223,217,195,148,199,
239,234,235,225,174,251,228,232,162,239,233,226,227,233,247,224,
186,232,253,235,232,250,238,179,178,202,255,228,228,183,247,224,
152,153,141,135,154,207,141,142,129,134,147,146,198,142,151,197,
143,149,155,145,159,145,155,152,150,221,177,146,130,158,130,148,
190,162,167,167,238,169,173,164,174,166,164,239,139,162,161,177,
157,174,185,171,186,255,181,174,242,178,179,165,191,161,181,161,
79,79,8,70,64,15,88,69,75,80,0,66,73,74,84,80,
78,94,74,23,125,80,73,81,86,19,94,94,66,23,66,84,
102,98,108,104,122,106,44,97,107,96,101,111,117,98,71,106,
111,119,124,57,112,112,104,61,96,118,124,116,119,100,113,53,
30,3,1,26,78,11,9,27,11,0,5,79,37,8,17,9,
30,91,22,22,10,95,14,24,19,16,24,81,2,31,17,85,
38,34,43,44,32,60,41,109,49,38,50,55,35,53,106,17,
50,50,43,121,61,48,49,45,39,39,53,35,118,63,53,38,
138,201,205,204,192,143,222,200,206,198,193,210,195,195,138,224,
212,207,221,203,158,203,212,216,146,214,221,208,223,219,148,212,
238,239,250,236,253,252,172,248,241,230,228,161,224,232,246,165,
234,238,234,250,246,254,239,248,188,208,255,228,250,243,180,251,
133,159,200,154,139,129,136,205,150,139,133,193,131,138,133,140,
150,213,177,159,222,158,220,141,135,129,147,153,151,132,145,213,
175,179,161,186,186,188,236,171,173,177,224,181,174,166,176,229,
191,182,185,176,178,243,252,169,186,182,240,189,191,180,177,187,
89,78,8,66,75,86,12,69,67,80,0,67,67,66,74,5,
72,94,75,92,80,75,18,70,2,78,29,74,7,74,25,78,
56,118,37,114,61,114,33,118,54,126,109,100,99,115,99,112,
123,105,124,52,104,46,96,97,74,33,72,41,64,120,120,96,
7,14,72,0,10,10,2,25,11,5,9,4,20,71,17,11,
27,13,25,16,18,30,30,17,23,73,80,34,57,49,32,34,
11,25,13,21,3,38,47,63,45,48,47,39,50,27,7,55,
35,43,44,54,57,45,61,45,58,42,29,48,53,63,61,59,
207,236,221,192,202,226,205,206,202,202,206,196,134,224,241,236,
254,155,205,215,223,201,221,212,222,210,210,221,211,141,148,252,
196,205,199,204,220,221,195,223,239,230,229,245,225,242,229,247,
254,182,225,224,231,230,209,208,246,247,190,253,249,240,237,236,
147,146,197,164,163,194,136,137,194,171,168,219,139,138,222,150,
137,219,163,164,222,223,198,199,210,190,149,148,130,176,129,148,
184,175,232,165,161,168,236,186,176,170,180,164,230,161,165,172,
182,190,188,227,254,146,185,184,166,148,165,176,164,179,244,185,
69,76,8,94,92,70,88,72,2,71,69,79,79,66,64,31,
26,65,87,86,83,69,83,82,95,29,85,73,83,77,91,90,
103,43,101,108,107,123,101,99,101,35,45,33,124,104,107,104,
110,126,121,116,109,114,111,48,102,118,113,124,101,57,113,109,
15,8,9,5,2,79,27,4,22,11,22,14,15,4,1,69,
25,26,20,21,29,22,15,30,29,16,31,29,26,22,22,29,
37,56,60,62,43,45,41,53,53,38,34,36,62,47,43,54,
46,115,6,37,2,44,117,16,55,54,36,13,37,125,15,120,
72,43,59,244,242,220,134,246,195,142,218,252,221,148,217,136,
225,218,149,195,227,196,136,192,159,232,209,156,204,234,207,134,
247,163,212,250,242,171,165,224,235,224,242,238,246,239,235,235,
255,246,253,253,247,254,241,244,241,225,255,225,254,248,250,240,
199,153,141,138,129,153,137,159,155,205,138,146,137,137,182,128,
153,148,142,156,140,134,220,144,135,135,149,137,214,128,149,134,
234,170,170,168,160,171,163,163,167,167,251,225,169,176,170,160,
168,168,176,176,174,255,180,188,161,243,178,180,179,185,244,180,
73,90,93,64,92,74,72,3,97,76,85,77,66,7,74,74,
78,27,75,88,72,90,28,80,91,80,66,94,70,95,91,91,
111,43,122,108,109,96,122,104,112,122,32,114,104,102,116,118,
114,116,108,90,113,106,112,121,50,125,127,101,54,101,113,116,
14,75,5,0,13,29,3,29,10,12,14,4,70,21,1,6,
21,13,29,11,7,95,15,19,19,3,3,25,25,3,55,26,
63,39,44,105,32,32,56,109,33,47,37,32,52,103,41,44,
57,41,55,41,54,48,50,56,114,33,53,50,57,33,49,39,
211,139,219,199,207,223,223,197,205,215,236,206,197,198,200,249,
236,240,236,151,243,218,217,201,245,198,209,195,210,153,249,220,
233,249,231,249,230,224,226,232,208,230,227,238,240,226,246,252,
213,236,246,252,236,191,236,239,253,240,245,226,229,183,247,253,
143,136,131,201,155,129,141,155,131,138,140,128,132,139,129,223,
218,151,157,152,136,154,158,136,134,135,159,159,148,131,154,153,
175,170,190,172,172,187,162,161,167,162,182,164,171,162,161,177,
179,181,191,181,187,190,170,184,191,182,181,165,191,185,179,183,
95,95,92,70,64,74,66,73,64,86,84,85,73,73,70,81,
84,94,86,93,91,81,88,80,87,86,68,88,88,80,86,64,
126,127,103,103,108,123,98,104,108,103,109,100,99,115,109,107,
125,126,118,125,125,126,112,113,112,102,100,101,121,121,124,116,
4,12,29,25,12,26,24,25,13,13,8,0,8,0,17,21,
22,30,25,15,27,28,29,17,30,17,5,5,2,24,26,25,
47,42,62,44,45,46,32,33,46,38,33,55,35,43,33,36,
44,62,120,52,59,58,40,52,60,52,60,52,55,33,49,117,
201,202,196,197,198,206,194,202,130,214,208,196,200,195,132,200,
223,222,204,208,208,216,217,211,214,147,221,212,211,195,221,219,
237,171,238,230,252,175,237,225,238,230,238,229,166,228,229,233,
246,237,253,235,242,254,239,238,247,253,242,244,229,231,230,240,
137,131,157,135,137,207,154,136,144,143,129,146,149,130,138,135,
159,136,136,139,155,156,148,136,156,148,208,147,147,146,154,145,
175,165,165,172,171,187,165,163,165,227,162,164,163,169,160,160,
180,186,182,171,171,185,252,191,183,182,190,181,179,185,165,160,
67,95,92,76,92,94,89,68,86,87,69,83,6,75,69,5,
72,248,145,76,80,86,83,83,70,86,66,92,95,89,81,71,
42,103,105,41,124,204,165,120,108,106,111,111,96,110,106,108,
104,59,116,120,62,109,223,180,103,125,121,126,120,102,97,124,
30,31,13,27,78,3,75,12,18,19,5,13,21,6,8,12,
8,8,25,21,23,13,92,25,23,83,28,16,86,5,17,0,
36,34,139,250,32,41,37,35,35,47,41,59,39,53,100,55,
63,46,54,48,157,236,50,59,59,61,49,61,63,45,53,39,
138,199,201,137,220,202,217,195,203,96,19,207,213,198,200,204,
200,155,220,220,158,211,221,157,222,223,209,220,215,211,213,198,
235,226,250,250,239,230,254,173,230,226,160,243,227,242,234,236,
89,56,247,252,240,252,249,239,224,242,226,177,228,242,225,251,
131,40,75,134,139,129,143,136,144,145,129,147,198,132,140,132,
151,154,156,152,26,67,102,21,95,67,19,112,125,20,118,124,
35,75,72,44,73,117,47,78,93,32,67,125,37,68,66,38,
88,120,59,90,109,60,94,109,49,82,91,50,84,94,61,85,
170,206,175,147,202,147,182,197,143,147,195,163,180,192,145,167,
222,129,190,218,189,160,223,190,142,208,179,183,213,181,151,214,
137,184,235,139,190,236,142,159,229,182,130,229,188,129,237,133,
128,243,177,168,253,157,142,250,167,145,244,171,144,241,152,151,
140,253,197,142,200,212,137,209,226,135,220,251,142,201,202,130,
193,232,158,228,225,155,192,231,154,221,222,152,246,247,145,242,
240,175,244,211,166,225,226,164,217,225,169,215,205,161,216,198,
178,246,232,190,235,207,186,192,205,181,204,210,190,250,228,188,
42,43,77,46,20,73,48,46,74,14,16,244,200,207,197,203,
222,215,221,221,158,234,245,157,215,203,211,212,198,195,221,218,
228,198,237,236,250,200,249,236,240,231,160,228,232,228,235,240,
244,239,253,235,251,251,188,252,252,179,245,227,228,248,230,187,
202,178,135,156,156,207,129,132,129,145,143,145,142,136,138,128,
218,147,153,138,222,157,153,152,156,211,130,148,133,131,155,135,
175,175,232,190,166,170,190,168,226,179,175,178,181,174,166,169,
191,245,210,211,240,186,174,175,252,160,164,176,162,178,167,176,
70,77,5,93,75,92,88,99,111,70,69,85,79,73,67,5,
94,94,76,92,93,75,85,82,92,19,86,80,95,91,81,81,
93,106,124,106,102,107,99,106,34,119,105,98,109,39,98,100,
115,119,125,125,80,112,60,124,113,103,121,103,115,55,121,124,
9,25,7,25,6,0,2,8,66,20,1,18,70,1,11,16,
20,31,86,58,17,10,16,25,82,29,31,5,86,7,6,16,
58,42,58,44,110,34,37,46,48,44,48,41,41,41,33,101,
40,62,59,54,40,58,46,36,17,60,37,61,50,119,58,58,
222,139,221,217,202,206,216,200,130,206,201,194,212,200,212,205,
213,213,221,153,204,218,223,210,196,214,194,200,197,210,199,198,
227,228,230,202,225,250,224,233,162,237,239,245,166,232,244,224,
244,187,245,240,253,237,243,237,250,252,254,244,182,243,241,227,
131,136,141,170,129,157,137,172,151,135,137,142,171,142,135,151,
149,139,144,150,144,154,201,190,182,181,194,178,206,197,217,205,
254,250,141,228,250,250,248,251,239,250,247,243,244,234,244,134,
156,236,236,233,233,231,238,239,235,146,135,184,184,179,187,162,
10,78,70,92,67,74,94,76,86,74,79,79,6,84,79,76,
74,75,93,93,4,31};

            // Each byte is XORed with a key derived from its own position. XOR is its own inverse,
            // so the same loop both produces and undoes the encoding. Changing the key formula
            // here means re-encoding the whole block with the same formula.
            for (int i = 0; i < blob.Length; i++)
            {
                // The cast keeps only the low 8 bits, so the key repeats every 256 positions. For
                // example, at i = 0 the key is 0xAA. At i = 300 (0x12C), 0x12C ^ 0xAA is 0x186,
                // which truncates to 0x86. The byte's position within the whole block determines
                // its key, not its position within its text. Moving a text's bytes to a different
                // offset without re-encoding them would corrupt that text.
                blob[i] ^= (byte)(i ^ 0xAA);
            }
            // The field is assigned only after the whole loop finishes, so no accessor can see a
            // partly restored block.
            EncodedData = blob;
        }

        /// <summary>
        /// This decodes one range and caches it under the given index. The length is a count of
        /// UTF-8 bytes, not characters, so a text with multibyte characters yields a string shorter
        /// than its byte length. The range must start and end on character boundaries. If it splits
        /// a multibyte sequence, the decoder substitutes replacement characters instead of
        /// throwing. An offset or length outside the block makes GetString throw
        /// ArgumentOutOfRangeException, and nothing is cached.
        /// </summary>
        private static string DecodeString(
    int index,
    int offset,
    int length
    )
        {
            // Each call builds a new string from the byte range; the shared block itself is only
            // read.
            string s = Encoding.UTF8.GetString(EncodedData, offset, length);
            // There is no lock. If two threads request the same uncached text at the same moment,
            // both decode it and each stores its own result. The later write replaces the earlier
            // one, and both strings have the same content. Callers should rely on comparing
            // content, not on reference identity between calls.
            DecodedStrings[index] = s;
            return s;
        }
        public static string LazyString0()
        {
            // The null-coalescing check makes the first call decode and store the text, and later
            // calls return the cached string. Index, offset and length must stay consistent. The
            // index selects the cache slot, while the offset and length select bytes, so a
            // mismatched index would cache a text under another accessor's slot.
            return DecodedStrings[0] ?? DecodeString(0, 0, 10);
        }
        public static string LazyString1()
        {
            // This range starts at byte 10 because the text before it occupies bytes 0 to 9. Each
            // following accessor's offset is the previous offset plus the previous length, here 10
            // + 33 = 43.
            return DecodedStrings[1] ?? DecodeString(1, 10, 33);
        }
        public static string LazyString2()
        {
            return DecodedStrings[2] ?? DecodeString(2, 43, 16);
        }
        public static string LazyString3()
        {
            return DecodedStrings[3] ?? DecodeString(3, 59, 10);
        }
        public static string LazyString4()
        {
            return DecodedStrings[4] ?? DecodeString(4, 69, 6);
        }
        public static string LazyString5()
        {
            return DecodedStrings[5] ?? DecodeString(5, 75, 8);
        }
        public static string LazyString6()
        {
            return DecodedStrings[6] ?? DecodeString(6, 83, 14);
        }
        public static string LazyString7()
        {
            return DecodedStrings[7] ?? DecodeString(7, 97, 13);
        }
        public static string LazyString8()
        {
            return DecodedStrings[8] ?? DecodeString(8, 110, 10);
        }
        public static string LazyString9()
        {
            return DecodedStrings[9] ?? DecodeString(9, 120, 47);
        }
        public static string LazyString10()
        {
            return DecodedStrings[10] ?? DecodeString(10, 167, 49);
        }
        public static string LazyString11()
        {
            return DecodedStrings[11] ?? DecodeString(11, 216, 4);
        }
        public static string LazyString12()
        {
            return DecodedStrings[12] ?? DecodeString(12, 220, 14);
        }
        public static string LazyString13()
        {
            return DecodedStrings[13] ?? DecodeString(13, 234, 28);
        }
        public static string LazyString14()
        {
            return DecodedStrings[14] ?? DecodeString(14, 262, 13);
        }
        public static string LazyString15()
        {
            return DecodedStrings[15] ?? DecodeString(15, 275, 23);
        }
        public static string LazyString16()
        {
            return DecodedStrings[16] ?? DecodeString(16, 298, 7);
        }
        public static string LazyString17()
        {
            return DecodedStrings[17] ?? DecodeString(17, 305, 10);
        }
        public static string LazyString18()
        {
            return DecodedStrings[18] ?? DecodeString(18, 315, 7);
        }
        public static string LazyString19()
        {
            return DecodedStrings[19] ?? DecodeString(19, 322, 12);
        }
        public static string LazyString20()
        {
            return DecodedStrings[20] ?? DecodeString(20, 334, 10);
        }
        public static string LazyString21()
        {
            return DecodedStrings[21] ?? DecodeString(21, 344, 15);
        }
        public static string LazyString22()
        {
            return DecodedStrings[22] ?? DecodeString(22, 359, 17);
        }
        public static string LazyString23()
        {
            return DecodedStrings[23] ?? DecodeString(23, 376, 22);
        }
        public static string LazyString24()
        {
            return DecodedStrings[24] ?? DecodeString(24, 398, 27);
        }
        public static string LazyString25()
        {
            return DecodedStrings[25] ?? DecodeString(25, 425, 11);
        }
        public static string LazyString26()
        {
            return DecodedStrings[26] ?? DecodeString(26, 436, 18);
        }
        public static string LazyString27()
        {
            return DecodedStrings[27] ?? DecodeString(27, 454, 44);
        }
        public static string LazyString28()
        {
            return DecodedStrings[28] ?? DecodeString(28, 498, 28);
        }
        public static string LazyString29()
        {
            return DecodedStrings[29] ?? DecodeString(29, 526, 58);
        }
        public static string LazyString30()
        {
            // This text is a single byte long. Only a character that encodes to one UTF-8 byte
            // fits in this range.
            return DecodedStrings[30] ?? DecodeString(30, 584, 1);
        }
        public static string LazyString31()
        {
            return DecodedStrings[31] ?? DecodeString(31, 585, 42);
        }
        public static string LazyString32()
        {
            return DecodedStrings[32] ?? DecodeString(32, 627, 6);
        }
        public static string LazyString33()
        {
            return DecodedStrings[33] ?? DecodeString(33, 633, 35);
        }
        public static string LazyString34()
        {
            return DecodedStrings[34] ?? DecodeString(34, 668, 25);
        }
        public static string LazyString35()
        {
            return DecodedStrings[35] ?? DecodeString(35, 693, 27);
        }
        public static string LazyString36()
        {
            return DecodedStrings[36] ?? DecodeString(36, 720, 26);
        }
        public static string LazyString37()
        {
            return DecodedStrings[37] ?? DecodeString(37, 746, 38);
        }
        public static string LazyString38()
        {
            return DecodedStrings[38] ?? DecodeString(38, 784, 32);
        }
        public static string LazyString39()
        {
            return DecodedStrings[39] ?? DecodeString(39, 816, 4);
        }
        public static string LazyString40()
        {
            return DecodedStrings[40] ?? DecodeString(40, 820, 12);
        }
        public static string LazyString41()
        {
            return DecodedStrings[41] ?? DecodeString(41, 832, 12);
        }
        public static string LazyString42()
        {
            return DecodedStrings[42] ?? DecodeString(42, 844, 16);
        }
        public static string LazyString43()
        {
            return DecodedStrings[43] ?? DecodeString(43, 860, 21);
        }
        public static string LazyString44()
        {
            return DecodedStrings[44] ?? DecodeString(44, 881, 11);
        }
        public static string LazyString45()
        {
            return DecodedStrings[45] ?? DecodeString(45, 892, 25);
        }
        public static string LazyString46()
        {
            return DecodedStrings[46] ?? DecodeString(46, 917, 15);
        }
        public static string LazyString47()
        {
            return DecodedStrings[47] ?? DecodeString(47, 932, 22);
        }
        public static string LazyString48()
        {
            return DecodedStrings[48] ?? DecodeString(48, 954, 7);
        }
        public static string LazyString49()
        {
            return DecodedStrings[49] ?? DecodeString(49, 961, 6);
        }
        public static string LazyString50()
        {
            return DecodedStrings[50] ?? DecodeString(50, 967, 16);
        }
        public static string LazyString51()
        {
            return DecodedStrings[51] ?? DecodeString(51, 983, 4);
        }
        public static string LazyString52()
        {
            return DecodedStrings[52] ?? DecodeString(52, 987, 27);
        }
        public static string LazyString53()
        {
            return DecodedStrings[53] ?? DecodeString(53, 1014, 21);
        }
        public static string LazyString54()
        {
            return DecodedStrings[54] ?? DecodeString(54, 1035, 7);
        }
        public static string LazyString55()
        {
            return DecodedStrings[55] ?? DecodeString(55, 1042, 5);
        }
        public static string LazyString56()
        {
            return DecodedStrings[56] ?? DecodeString(56, 1047, 5);
        }
        public static string LazyString57()
        {
            return DecodedStrings[57] ?? DecodeString(57, 1052, 6);
        }
        public static string LazyString58()
        {
            return DecodedStrings[58] ?? DecodeString(58, 1058, 7);
        }
        public static string LazyString59()
        {
            return DecodedStrings[59] ?? DecodeString(59, 1065, 18);
        }
        public static string LazyString60()
        {
            return DecodedStrings[60] ?? DecodeString(60, 1083, 23);
        }
        public static string LazyString61()
        {
            return DecodedStrings[61] ?? DecodeString(61, 1106, 14);
        }
        public static string LazyString62()
        {
            return DecodedStrings[62] ?? DecodeString(62, 1120, 4);
        }
        public static string LazyString63()
        {
            return DecodedStrings[63] ?? DecodeString(63, 1124, 22);
        }
        public static string LazyString64()
        {
            return DecodedStrings[64] ?? DecodeString(64, 1146, 34);
        }
        public static string LazyString65()
        {
            return DecodedStrings[65] ?? DecodeString(65, 1180, 18);
        }
        public static string LazyString66()
        {
            return DecodedStrings[66] ?? DecodeString(66, 1198, 34);
        }
        public static string LazyString67()
        {
            return DecodedStrings[67] ?? DecodeString(67, 1232, 20);
        }
        public static string LazyString68()
        {
            return DecodedStrings[68] ?? DecodeString(68, 1252, 10);
        }
        public static string LazyString69()
        {
            return DecodedStrings[69] ?? DecodeString(69, 1262, 48);
        }
        public static string LazyString70()
        {
            return DecodedStrings[70] ?? DecodeString(70, 1310, 24);
        }
        public static string LazyString71()
        {
            return DecodedStrings[71] ?? DecodeString(71, 1334, 74);
        }
        public static string LazyString72()
        {
            return DecodedStrings[72] ?? DecodeString(72, 1408, 19);
        }
        public static string LazyString73()
        {
            return DecodedStrings[73] ?? DecodeString(73, 1427, 49);
        }
        public static string LazyString74()
        {
            return DecodedStrings[74] ?? DecodeString(74, 1476, 11);
        }
        public static string LazyString75()
        {
            return DecodedStrings[75] ?? DecodeString(75, 1487, 22);
        }
        public static string LazyString76()
        {
            return DecodedStrings[76] ?? DecodeString(76, 1509, 15);
        }
        public static string LazyString77()
        {
            return DecodedStrings[77] ?? DecodeString(77, 1524, 17);
        }
        public static string LazyString78()
        {
            return DecodedStrings[78] ?? DecodeString(78, 1541, 14);
        }
        public static string LazyString79()
        {
            return DecodedStrings[79] ?? DecodeString(79, 1555, 16);
        }
        public static string LazyString80()
        {
            return DecodedStrings[80] ?? DecodeString(80, 1571, 24);
        }
        public static string LazyString81()
        {
            return DecodedStrings[81] ?? DecodeString(81, 1595, 9);
        }
        public static string LazyString82()
        {
            return DecodedStrings[82] ?? DecodeString(82, 1604, 16);
        }
        public static string LazyString83()
        {
            return DecodedStrings[83] ?? DecodeString(83, 1620, 14);
        }
        public static string LazyString84()
        {
            return DecodedStrings[84] ?? DecodeString(84, 1634, 16);
        }
        public static string LazyString85()
        {
            return DecodedStrings[85] ?? DecodeString(85, 1650, 10);
        }
        public static string LazyString86()
        {
            return DecodedStrings[86] ?? DecodeString(86, 1660, 5);
        }
        public static string LazyString87()
        {
            return DecodedStrings[87] ?? DecodeString(87, 1665, 5);
        }
        public static string LazyString88()
        {
            return DecodedStrings[88] ?? DecodeString(88, 1670, 11);
        }
        public static string LazyString89()
        {
            return DecodedStrings[89] ?? DecodeString(89, 1681, 7);
        }
        public static string LazyString90()
        {
            return DecodedStrings[90] ?? DecodeString(90, 1688, 3);
        }
        public static string LazyString91()
        {
            return DecodedStrings[91] ?? DecodeString(91, 1691, 33);
        }
        public static string LazyString92()
        {
            return DecodedStrings[92] ?? DecodeString(92, 1724, 22);
        }
        public static string LazyString93()
        {
            return DecodedStrings[93] ?? DecodeString(93, 1746, 47);
        }
        public static string LazyString94()
        {
            return DecodedStrings[94] ?? DecodeString(94, 1793, 44);
        }
        public static string LazyString95()
        {
            return DecodedStrings[95] ?? DecodeString(95, 1837, 27);
        }
        public static string LazyString96()
        {
            return DecodedStrings[96] ?? DecodeString(96, 1864, 8);
        }
        public static string LazyString97()
        {
            return DecodedStrings[97] ?? DecodeString(97, 1872, 15);
        }
        public static string LazyString98()
        {
            return DecodedStrings[98] ?? DecodeString(98, 1887, 9);
        }
        public static string LazyString99()
        {
            return DecodedStrings[99] ?? DecodeString(99, 1896, 5);
        }
        public static string LazyString100()
        {
            return DecodedStrings[100] ?? DecodeString(100, 1901, 6);
        }
        public static string LazyString101()
        {
            return DecodedStrings[101] ?? DecodeString(101, 1907, 7);
        }
        public static string LazyString102()
        {
            return DecodedStrings[102] ?? DecodeString(102, 1914, 5);
        }
        public static string LazyString103()
        {
            return DecodedStrings[103] ?? DecodeString(103, 1919, 5);
        }
        public static string LazyString104()
        {
            return DecodedStrings[104] ?? DecodeString(104, 1924, 7);
        }
        public static string LazyString105()
        {
            return DecodedStrings[105] ?? DecodeString(105, 1931, 14);
        }
        public static string LazyString106()
        {
            return DecodedStrings[106] ?? DecodeString(106, 1945, 24);
        }
        public static string LazyString107()
        {
            return DecodedStrings[107] ?? DecodeString(107, 1969, 15);
        }
        public static string LazyString108()
        {
            return DecodedStrings[108] ?? DecodeString(108, 1984, 30);
        }
        public static string LazyString109()
        {
            return DecodedStrings[109] ?? DecodeString(109, 2014, 26);
        }
        public static string LazyString110()
        {
            return DecodedStrings[110] ?? DecodeString(110, 2040, 3);
        }
        public static string LazyString111()
        {
            return DecodedStrings[111] ?? DecodeString(111, 2043, 9);
        }
        public static string LazyString112()
        {
            return DecodedStrings[112] ?? DecodeString(112, 2052, 13);
        }
        public static string LazyString113()
        {
            return DecodedStrings[113] ?? DecodeString(113, 2065, 4);
        }
        public static string LazyString114()
        {
            return DecodedStrings[114] ?? DecodeString(114, 2069, 23);
        }
        public static string LazyString115()
        {
            return DecodedStrings[115] ?? DecodeString(115, 2092, 25);
        }
        public static string LazyString116()
        {
            return DecodedStrings[116] ?? DecodeString(116, 2117, 4);
        }
        public static string LazyString117()
        {
            return DecodedStrings[117] ?? DecodeString(117, 2121, 62);
        }
        public static string LazyString118()
        {
            return DecodedStrings[118] ?? DecodeString(118, 2183, 57);
        }
        public static string LazyString119()
        {
            return DecodedStrings[119] ?? DecodeString(119, 2240, 42);
        }
        public static string LazyString120()
        {
            return DecodedStrings[120] ?? DecodeString(120, 2282, 7);
        }
        public static string LazyString121()
        {
            return DecodedStrings[121] ?? DecodeString(121, 2289, 6);
        }
        public static string LazyString122()
        {
            return DecodedStrings[122] ?? DecodeString(122, 2295, 7);
        }
        public static string LazyString123()
        {
            return DecodedStrings[123] ?? DecodeString(123, 2302, 21);
        }
        public static string LazyString124()
        {
            return DecodedStrings[124] ?? DecodeString(124, 2323, 17);
        }
        public static string LazyString125()
        {
            return DecodedStrings[125] ?? DecodeString(125, 2340, 16);
        }
        public static string LazyString126()
        {
            return DecodedStrings[126] ?? DecodeString(126, 2356, 11);
        }
        public static string LazyString127()
        {
            return DecodedStrings[127] ?? DecodeString(127, 2367, 8);
        }
        public static string LazyString128()
        {
            return DecodedStrings[128] ?? DecodeString(128, 2375, 15);
        }
        public static string LazyString129()
        {
            return DecodedStrings[129] ?? DecodeString(129, 2390, 15);
        }
        public static string LazyString130()
        {
            return DecodedStrings[130] ?? DecodeString(130, 2405, 13);
        }
        public static string LazyString131()
        {
            return DecodedStrings[131] ?? DecodeString(131, 2418, 12);
        }
        public static string LazyString132()
        {
            return DecodedStrings[132] ?? DecodeString(132, 2430, 11);
        }
        public static string LazyString133()
        {
            return DecodedStrings[133] ?? DecodeString(133, 2441, 21);
        }
        public static string LazyString134()
        {
            return DecodedStrings[134] ?? DecodeString(134, 2462, 11);
        }
        public static string LazyString135()
        {
            return DecodedStrings[135] ?? DecodeString(135, 2473, 9);
        }
        public static string LazyString136()
        {
            return DecodedStrings[136] ?? DecodeString(136, 2482, 9);
        }
        public static string LazyString137()
        {
            return DecodedStrings[137] ?? DecodeString(137, 2491, 9);
        }
        public static string LazyString138()
        {
            return DecodedStrings[138] ?? DecodeString(138, 2500, 5);
        }
        public static string LazyString139()
        {
            return DecodedStrings[139] ?? DecodeString(139, 2505, 21);
        }
        public static string LazyString140()
        {
            return DecodedStrings[140] ?? DecodeString(140, 2526, 18);
        }
        public static string LazyString141()
        {
            return DecodedStrings[141] ?? DecodeString(141, 2544, 23);
        }
        public static string LazyString142()
        {
            return DecodedStrings[142] ?? DecodeString(142, 2567, 19);
        }
        public static string LazyString143()
        {
            return DecodedStrings[143] ?? DecodeString(143, 2586, 5);
        }
        public static string LazyString144()
        {
            return DecodedStrings[144] ?? DecodeString(144, 2591, 7);
        }
        public static string LazyString145()
        {
            return DecodedStrings[145] ?? DecodeString(145, 2598, 7);
        }
        public static string LazyString146()
        {
            return DecodedStrings[146] ?? DecodeString(146, 2605, 5);
        }
        public static string LazyString147()
        {
            return DecodedStrings[147] ?? DecodeString(147, 2610, 9);
        }
        public static string LazyString148()
        {
            return DecodedStrings[148] ?? DecodeString(148, 2619, 8);
        }
        public static string LazyString149()
        {
            return DecodedStrings[149] ?? DecodeString(149, 2627, 10);
        }
        public static string LazyString150()
        {
            return DecodedStrings[150] ?? DecodeString(150, 2637, 10);
        }
        public static string LazyString151()
        {
            return DecodedStrings[151] ?? DecodeString(151, 2647, 9);
        }
        public static string LazyString152()
        {
            return DecodedStrings[152] ?? DecodeString(152, 2656, 4);
        }
        public static string LazyString153()
        {
            return DecodedStrings[153] ?? DecodeString(153, 2660, 16);
        }
        public static string LazyString154()
        {
            return DecodedStrings[154] ?? DecodeString(154, 2676, 19);
        }
        public static string LazyString155()
        {
            return DecodedStrings[155] ?? DecodeString(155, 2695, 37);
        }
        public static string LazyString156()
        {
            return DecodedStrings[156] ?? DecodeString(156, 2732, 28);
        }
        public static string LazyString157()
        {
            return DecodedStrings[157] ?? DecodeString(157, 2760, 10);
        }
        public static string LazyString158()
        {
            // This is another one-byte range. The next range starts immediately after it, at 2771.
            return DecodedStrings[158] ?? DecodeString(158, 2770, 1);
        }
        public static string LazyString159()
        {
            return DecodedStrings[159] ?? DecodeString(159, 2771, 27);
        }
        public static string LazyString160()
        {
            return DecodedStrings[160] ?? DecodeString(160, 2798, 39);
        }
        public static string LazyString161()
        {
            return DecodedStrings[161] ?? DecodeString(161, 2837, 69);
        }
        public static string LazyString162()
        {
            return DecodedStrings[162] ?? DecodeString(162, 2906, 18);
        }
        public static string LazyString163()
        {
            return DecodedStrings[163] ?? DecodeString(163, 2924, 40);
        }
        public static string LazyString164()
        {
            return DecodedStrings[164] ?? DecodeString(164, 2964, 26);
        }
        public static string LazyString165()
        {
            return DecodedStrings[165] ?? DecodeString(165, 2990, 30);
        }
        public static string LazyString166()
        {
            return DecodedStrings[166] ?? DecodeString(166, 3020, 35);
        }
        public static string LazyString167()
        {
            return DecodedStrings[167] ?? DecodeString(167, 3055, 32);
        }
        public static string LazyString168()
        {
            return DecodedStrings[168] ?? DecodeString(168, 3087, 42);
        }
        public static string LazyString169()
        {
            return DecodedStrings[169] ?? DecodeString(169, 3129, 25);
        }
        public static string LazyString170()
        {
            return DecodedStrings[170] ?? DecodeString(170, 3154, 69);
        }
        public static string LazyString171()
        {
            return DecodedStrings[171] ?? DecodeString(171, 3223, 19);
        }
        public static string LazyString172()
        {
            return DecodedStrings[172] ?? DecodeString(172, 3242, 13);
        }
        public static string LazyString173()
        {
            // Indexes 173 to 175 cover one- and two-byte ranges at 3255, 3256 and 3258. A two-byte
            // range holds one character of up to two UTF-8 bytes, or two single-byte characters.
            return DecodedStrings[173] ?? DecodeString(173, 3255, 1);
        }
        public static string LazyString174()
        {
            return DecodedStrings[174] ?? DecodeString(174, 3256, 2);
        }
        public static string LazyString175()
        {
            return DecodedStrings[175] ?? DecodeString(175, 3258, 2);
        }
        public static string LazyString176()
        {
            return DecodedStrings[176] ?? DecodeString(176, 3260, 31);
        }
        public static string LazyString177()
        {
            return DecodedStrings[177] ?? DecodeString(177, 3291, 31);
        }
        public static string LazyString178()
        {
            return DecodedStrings[178] ?? DecodeString(178, 3322, 11);
        }
        public static string LazyString179()
        {
            return DecodedStrings[179] ?? DecodeString(179, 3333, 26);
        }
        public static string LazyString180()
        {
            return DecodedStrings[180] ?? DecodeString(180, 3359, 4);
        }
        public static string LazyString181()
        {
            return DecodedStrings[181] ?? DecodeString(181, 3363, 5);
        }
        public static string LazyString182()
        {
            return DecodedStrings[182] ?? DecodeString(182, 3368, 10);
        }
        public static string LazyString183()
        {
            return DecodedStrings[183] ?? DecodeString(183, 3378, 8);
        }
        public static string LazyString184()
        {
            return DecodedStrings[184] ?? DecodeString(184, 3386, 4);
        }
        public static string LazyString185()
        {
            return DecodedStrings[185] ?? DecodeString(185, 3390, 19);
        }
        public static string LazyString186()
        {
            return DecodedStrings[186] ?? DecodeString(186, 3409, 2);
        }
        public static string LazyString187()
        {
            return DecodedStrings[187] ?? DecodeString(187, 3411, 2);
        }
        public static string LazyString188()
        {
            return DecodedStrings[188] ?? DecodeString(188, 3413, 4);
        }
        public static string LazyString189()
        {
            return DecodedStrings[189] ?? DecodeString(189, 3417, 28);
        }
        public static string LazyString190()
        {
            return DecodedStrings[190] ?? DecodeString(190, 3445, 28);
        }
        public static string LazyString191()
        {
            return DecodedStrings[191] ?? DecodeString(191, 3473, 4);
        }
        public static string LazyString192()
        {
            return DecodedStrings[192] ?? DecodeString(192, 3477, 8);
        }
        public static string LazyString193()
        {
            return DecodedStrings[193] ?? DecodeString(193, 3485, 12);
        }
        public static string LazyString194()
        {
            return DecodedStrings[194] ?? DecodeString(194, 3497, 7);
        }
        public static string LazyString195()
        {
            return DecodedStrings[195] ?? DecodeString(195, 3504, 5);
        }
        public static string LazyString196()
        {
            return DecodedStrings[196] ?? DecodeString(196, 3509, 12);
        }
        public static string LazyString197()
        {
            return DecodedStrings[197] ?? DecodeString(197, 3521, 9);
        }
        public static string LazyString198()
        {
            return DecodedStrings[198] ?? DecodeString(198, 3530, 10);
        }
        public static string LazyString199()
        {
            return DecodedStrings[199] ?? DecodeString(199, 3540, 15);
        }
        public static string LazyString200()
        {
            return DecodedStrings[200] ?? DecodeString(200, 3555, 5);
        }
        public static string LazyString201()
        {
            return DecodedStrings[201] ?? DecodeString(201, 3560, 9);
        }
        public static string LazyString202()
        {
            return DecodedStrings[202] ?? DecodeString(202, 3569, 54);
        }
        public static string LazyString203()
        {
            return DecodedStrings[203] ?? DecodeString(203, 3623, 10);
        }
        public static string LazyString204()
        {
            return DecodedStrings[204] ?? DecodeString(204, 3633, 5);
        }
        public static string LazyString205()
        {
            return DecodedStrings[205] ?? DecodeString(205, 3638, 24);
        }
        public static string LazyString206()
        {
            return DecodedStrings[206] ?? DecodeString(206, 3662, 57);
        }
        public static string LazyString207()
        {
            // This is a one-byte range; the following accessor begins at 3720 = 3719 + 1.
            return DecodedStrings[207] ?? DecodeString(207, 3719, 1);
        }
        public static string LazyString208()
        {
            return DecodedStrings[208] ?? DecodeString(208, 3720, 43);
        }
        public static string LazyString209()
        {
            return DecodedStrings[209] ?? DecodeString(209, 3763, 43);
        }
        public static string LazyString210()
        {
            return DecodedStrings[210] ?? DecodeString(210, 3806, 44);
        }
        public static string LazyString211()
        {
            return DecodedStrings[211] ?? DecodeString(211, 3850, 38);
        }
        public static string LazyString212()
        {
            return DecodedStrings[212] ?? DecodeString(212, 3888, 33);
        }
        public static string LazyString213()
        {
            return DecodedStrings[213] ?? DecodeString(213, 3921, 11);
        }
        public static string LazyString214()
        {
            return DecodedStrings[214] ?? DecodeString(214, 3932, 8);
        }
        public static string LazyString215()
        {
            return DecodedStrings[215] ?? DecodeString(215, 3940, 15);
        }
        public static string LazyString216()
        {
            return DecodedStrings[216] ?? DecodeString(216, 3955, 18);
        }
        public static string LazyString217()
        {
            return DecodedStrings[217] ?? DecodeString(217, 3973, 9);
        }
        public static string LazyString218()
        {
            return DecodedStrings[218] ?? DecodeString(218, 3982, 6);
        }
        public static string LazyString219()
        {
            return DecodedStrings[219] ?? DecodeString(219, 3988, 16);
        }
        public static string LazyString220()
        {
            return DecodedStrings[220] ?? DecodeString(220, 4004, 13);
        }
        public static string LazyString221()
        {
            return DecodedStrings[221] ?? DecodeString(221, 4017, 13);
        }
        public static string LazyString222()
        {
            return DecodedStrings[222] ?? DecodeString(222, 4030, 12);
        }
        public static string LazyString223()
        {
            return DecodedStrings[223] ?? DecodeString(223, 4042, 6);
        }
        public static string LazyString224()
        {
            return DecodedStrings[224] ?? DecodeString(224, 4048, 15);
        }
        public static string LazyString225()
        {
            return DecodedStrings[225] ?? DecodeString(225, 4063, 9);
        }
        public static string LazyString226()
        {
            return DecodedStrings[226] ?? DecodeString(226, 4072, 5);
        }
        public static string LazyString227()
        {
            return DecodedStrings[227] ?? DecodeString(227, 4077, 13);
        }
        public static string LazyString228()
        {
            return DecodedStrings[228] ?? DecodeString(228, 4090, 10);
        }
        public static string LazyString229()
        {
            return DecodedStrings[229] ?? DecodeString(229, 4100, 7);
        }
        public static string LazyString230()
        {
            return DecodedStrings[230] ?? DecodeString(230, 4107, 11);
        }
        public static string LazyString231()
        {
            return DecodedStrings[231] ?? DecodeString(231, 4118, 19);
        }
        public static string LazyString232()
        {
            return DecodedStrings[232] ?? DecodeString(232, 4137, 8);
        }
        public static string LazyString233()
        {
            return DecodedStrings[233] ?? DecodeString(233, 4145, 9);
        }
        public static string LazyString234()
        {
            return DecodedStrings[234] ?? DecodeString(234, 4154, 21);
        }
        public static string LazyString235()
        {
            return DecodedStrings[235] ?? DecodeString(235, 4175, 19);
        }
        public static string LazyString236()
        {
            return DecodedStrings[236] ?? DecodeString(236, 4194, 15);
        }
        public static string LazyString237()
        {
            return DecodedStrings[237] ?? DecodeString(237, 4209, 13);
        }
        public static string LazyString238()
        {
            return DecodedStrings[238] ?? DecodeString(238, 4222, 7);
        }
        public static string LazyString239()
        {
            return DecodedStrings[239] ?? DecodeString(239, 4229, 19);
        }
        public static string LazyString240()
        {
            return DecodedStrings[240] ?? DecodeString(240, 4248, 20);
        }
        public static string LazyString241()
        {
            return DecodedStrings[241] ?? DecodeString(241, 4268, 17);
        }
        public static string LazyString242()
        {
            return DecodedStrings[242] ?? DecodeString(242, 4285, 15);
        }
        public static string LazyString243()
        {
            return DecodedStrings[243] ?? DecodeString(243, 4300, 5);
        }
        public static string LazyString244()
        {
            return DecodedStrings[244] ?? DecodeString(244, 4305, 20);
        }
        public static string LazyString245()
        {
            return DecodedStrings[245] ?? DecodeString(245, 4325, 18);
        }
        public static string LazyString246()
        {
            return DecodedStrings[246] ?? DecodeString(246, 4343, 21);
        }
        public static string LazyString247()
        {
            return DecodedStrings[247] ?? DecodeString(247, 4364, 19);
        }
        public static string LazyString248()
        {
            return DecodedStrings[248] ?? DecodeString(248, 4383, 4);
        }
        public static string LazyString249()
        {
            return DecodedStrings[249] ?? DecodeString(249, 4387, 16);
        }
        public static string LazyString250()
        {
            return DecodedStrings[250] ?? DecodeString(250, 4403, 17);
        }
        public static string LazyString251()
        {
            return DecodedStrings[251] ?? DecodeString(251, 4420, 16);
        }
        public static string LazyString252()
        {
            return DecodedStrings[252] ?? DecodeString(252, 4436, 18);
        }
        public static string LazyString253()
        {
            return DecodedStrings[253] ?? DecodeString(253, 4454, 30);
        }
        public static string LazyString254()
        {
            return DecodedStrings[254] ?? DecodeString(254, 4484, 15);
        }
        public static string LazyString255()
        {
            return DecodedStrings[255] ?? DecodeString(255, 4499, 27);
        }
        public static string LazyString256()
        {
            return DecodedStrings[256] ?? DecodeString(256, 4526, 15);
        }
        public static string LazyString257()
        {
            return DecodedStrings[257] ?? DecodeString(257, 4541, 6);
        }
        public static string LazyString258()
        {
            return DecodedStrings[258] ?? DecodeString(258, 4547, 12);
        }
        public static string LazyString259()
        {
            return DecodedStrings[259] ?? DecodeString(259, 4559, 12);
        }
        public static string LazyString260()
        {
            return DecodedStrings[260] ?? DecodeString(260, 4571, 12);
        }
        public static string LazyString261()
        {
            return DecodedStrings[261] ?? DecodeString(261, 4583, 12);
        }
        public static string LazyString262()
        {
            return DecodedStrings[262] ?? DecodeString(262, 4595, 12);
        }
        public static string LazyString263()
        {
            return DecodedStrings[263] ?? DecodeString(263, 4607, 12);
        }
        public static string LazyString264()
        {
            return DecodedStrings[264] ?? DecodeString(264, 4619, 22);
        }
        public static string LazyString265()
        {
            return DecodedStrings[265] ?? DecodeString(265, 4641, 83);
        }
        public static string LazyString266()
        {
            return DecodedStrings[266] ?? DecodeString(266, 4724, 4);
        }
        public static string LazyString267()
        {
            return DecodedStrings[267] ?? DecodeString(267, 4728, 6);
        }
        public static string LazyString268()
        {
            return DecodedStrings[268] ?? DecodeString(268, 4734, 9);
        }
        public static string LazyString269()
        {
            // This is a one-byte range; the next text starts at 4744 = 4743 + 1.
            return DecodedStrings[269] ?? DecodeString(269, 4743, 1);
        }
        public static string LazyString270()
        {
            return DecodedStrings[270] ?? DecodeString(270, 4744, 24);
        }
        public static string LazyString271()
        {
            return DecodedStrings[271] ?? DecodeString(271, 4768, 20);
        }
        public static string LazyString272()
        {
            return DecodedStrings[272] ?? DecodeString(272, 4788, 31);
        }
        public static string LazyString273()
        {
            return DecodedStrings[273] ?? DecodeString(273, 4819, 37);
        }
        public static string LazyString274()
        {
            return DecodedStrings[274] ?? DecodeString(274, 4856, 36);
        }
        public static string LazyString275()
        {
            return DecodedStrings[275] ?? DecodeString(275, 4892, 7);
        }
        public static string LazyString276()
        {
            return DecodedStrings[276] ?? DecodeString(276, 4899, 32);
        }
        public static string LazyString277()
        {
            return DecodedStrings[277] ?? DecodeString(277, 4931, 19);
        }
        public static string LazyString278()
        {
            return DecodedStrings[278] ?? DecodeString(278, 4950, 36);
        }
        public static string LazyString279()
        {
            // This is the last index the cache provides for (279) and the last range in the block.
            // It ends at byte 4986 + 28 = 5014. Any text appended after it goes at offset 5014,
            // and both the block and the cache size must grow to hold it.
            return DecodedStrings[279] ?? DecodeString(279, 4986, 28);
        }
    }
}
