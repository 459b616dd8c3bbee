/*
 * Parses a family code script (an .fdl text file for one device id) into an ordered list of step
 * objects that all share one FamilyData set of buffers. The constructor checks each line's syntax
 * and nesting and adds the steps. NexCommand then runs the steps until it reaches a memory command
 * and returns that command's bytes. The caller loads the device's reply with LoadData, and the
 * next NexCommand call checks, trims, checksums and stores that reply. Once the end step has run,
 * IsComplete becomes true.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using TedsParser.Properties;

namespace TedsParser
{
    public class FamilyCodeFile
    {
        #region Nested Command Classes

        /// <summary>
        /// Base class for every script step; Execute runs when NexCommand reaches the step and
        /// signals failure by throwing.
        /// </summary>
        private abstract class FcObject
        {
            public abstract void Execute();
        }

        /// <summary>
        /// Running byte sum shared by the checksum steps; it keeps growing across ADDTOCS steps
        /// until a CLEARCS step resets it.
        /// </summary>
        private class CheckSum
        {
            private int _cs;
            public CheckSum()
            {
                _cs = 0;
            }

            public void Clear()
            {
                _cs = 0;
            }

            public void Add(byte[] data)
            {
                foreach (var t in data)
                {
                    _cs += t;
                }
            }

            /// <summary>
            /// Passes when the low byte of the sum is zero; for example, bytes 0x10 and 0xF0 sum to
            /// 0x100.
            /// </summary>
            public bool Verify()
            {
                return (byte) (_cs & 0xFF) == 0;
            }
        }

        private class FcClearCs:FcObject
        {
            private readonly FamilyData _data;

            public FcClearCs(FamilyData data)
            {
                _data = data;
            }
            public override void Execute()
            {
                _data.CheckSum.Clear();
            }
        }

        private class FcAddToCs:FcObject
        {
            private readonly FamilyData _data;

            public FcAddToCs(FamilyData data)
            {
                _data = data;
            }

            /// <summary>
            /// Adds the most recently loaded reply to the checksum; an empty temp buffer throws
            /// instead.
            /// </summary>
            public override void Execute()
            {
                if (_data.TempBytes.Count > 0)
                {
                    _data.CheckSum.Add(_data.TempBytes.ToArray());
                }
                else
                {
                    throw new Exception(Resources.FdlChecksumAddError);
                }
            }
        }

        private class FcVerifyCs:FcObject
        {
            private readonly FamilyData _data;

            public FcVerifyCs(FamilyData data)
            {
                _data = data;
            }
            public override void Execute()
            {
                if (!_data.CheckSum.Verify())
                {
                    throw new Exception(Resources.FdlChecksumVerifyError);
                }
            }
        }

        private class FcAddToBytes:FcObject
        {
            private readonly FamilyData _data;

            public FcAddToBytes(FamilyData data)
            {
                _data = data;
            }
            /// <summary>
            /// Appends the temp buffer to the accumulated output that GetBytes returns; an empty
            /// temp buffer throws.
            /// </summary>
            public override void Execute()
            {
                if (_data.TempBytes.Count > 0)
                {
                    _data.Bytes.AddRange(_data.TempBytes.ToArray());
                }
                else
                {
                    throw new Exception(Resources.FdlDataAddError);
                }
            }
        }

        private class FcSkipBytes:FcObject
        {
            private readonly FamilyData _data;
            private readonly int _skipped;

            public FcSkipBytes(FamilyData data, int skipped)
            {
                _data = data;
                _skipped = skipped;
            }
            /// <summary>
            /// Drops the first _skipped bytes of the temp buffer and reloads the rest; for example,
            /// skipping 2 of 5 bytes leaves the last 3. A count below zero or above the buffer
            /// length throws.
            /// </summary>
            public override void Execute()
            {
                if (_skipped < 0 || _skipped > _data.TempBytes.Count)
                {
                    throw new Exception(string.Format(Resources.FdlSkipCountError, _skipped));
                }
                var count = _data.TempBytes.Count - _skipped;
                var temp = new byte [count];
                Array.Copy(_data.TempBytes.ToArray(), _skipped, temp, 0, count);
                _data.LoadData(temp);
            }

        }

        private class FcClearBytes:FcObject
        {
            private readonly FamilyData _data;

            public FcClearBytes(FamilyData data)
            {
                _data = data;
            }
            public override void Execute()
            {
                _data.Bytes.Clear();
            }
        }

        /// <summary>
        /// Marks which byte of the temp buffer later CASE values are compared with; NexCommand
        /// reads Index right after Execute.
        /// </summary>
        private class FcSwitch : FcObject
        {
            public readonly int Index;
            private readonly FamilyData _data;

            public FcSwitch(int index, FamilyData data)
            {
                Index = index;
                _data = data;
            }

            /// <summary>
            /// Checks that a reply is loaded and that Index addresses a byte in it, so the CASE
            /// comparison in NexCommand can index the buffer.
            /// </summary>
            public override void Execute()
            {
                if(_data.TempBytes.Count == 0)
                {
                    throw new Exception(Resources.FdlSwitchError);
                }
                if (Index < 0 || Index >= _data.TempBytes.Count)
                {
                    throw new Exception(string.Format(Resources.FdlSwitchIndexError,Index));
                }
            }
        }

        /// <summary>
        /// FcEndSwitch, FcCase, FcEndCase and FcEndFamilyCode have no action of their own.
        /// NexCommand uses their types to skip case bodies and to flag completion.
        /// </summary>
        private class FcEndSwitch : FcObject
        {

            public override void Execute()
            {
            }
        }

        /// <summary>
        /// NexCommand compares Value with the switch byte; on a mismatch, execution jumps ahead to
        /// the next ENDCASE step.
        /// </summary>
        private class FcCase:FcObject
        {
            public readonly int Value;

            public FcCase(int value)
            {
                Value = value;
            }
            public override void Execute()
            {
            }
        }

        private class FcEndCase : FcObject
        {
            public override void Execute()
            {
            }
        }

        private class FcEndFamilyCode : FcObject
        {
            public override void Execute()
            {
            }
        }

        private class FcBasicTeds : FcObject
        {
            private readonly FamilyData _data;

            public FcBasicTeds(FamilyData data)
            {
                _data = data;
            }

            /// <summary>
            /// Replaces the basic TEDS buffer with a copy of the temp buffer; GetBasicTeds decodes
            /// whatever this step stored last.
            /// </summary>
            public override void Execute()
            {
                //copy data from temp buffer
                try
                {
                    _data.BasicTeds.Clear();
                    _data.BasicTeds.AddRange(_data.TempBytes.ToArray());
                }
                catch (Exception)
                {
                    throw new Exception(Resources.FdlNoDataTedsError);
                }
            }
        }

        /// <summary>
        /// Collects the bytes of one STARTCMD to ENDCMD block; NexCommand hands Command to the
        /// caller and stops at this step.
        /// </summary>
        private class FcMemCommand : FcObject
        {
            private List<byte> _cmd;
            private readonly int _pages;
            private readonly int _pageSize;

            /// <summary>
            /// The page count and size are taken at the moment STARTCMD is parsed, so PAGESIZE must
            /// appear before STARTCMD for READ PAGESIZE to use its value.
            /// </summary>
            public FcMemCommand(int pages, int pageSize)
            {
                _cmd = new List<byte>();
                _pages = pages;
                _pageSize = pageSize;
            }
            /// <summary>
            /// Execute only checks that the block produced at least one byte.
            /// </summary>
            public override void Execute()
            {
                if (_cmd.Count == 0)
                {
                    throw new Exception(Resources.FdlNoDataMemoryError);
                }
            }

            public byte[] Command => _cmd.ToArray();

            /// <summary>
            /// Turns one SKIP, READ or WRITE line into bytes. args[0] is compared, exactly as
            /// written, against the upper-case keywords.
            /// </summary>
            public void Add(string cmds)
            {
                var args = cmds.Split(' ');
                switch (args[0])
                {
                    // SKIP adds 0x53; any other tokens on the line are ignored.
                    case SkipKw:
                        //skip command
                        _cmd.Add(0x53);
                        break;
                    case ReadKw:
                        //read command
                        if (args.Length != 2)
                        {
                            throw new Exception(string.Format(Resources.FdlArgumentCountError, args.Length - 1,ReadKw));
                        }
                        // READ takes exactly one argument, which becomes a single count byte; the
                        // (byte) cast keeps only its low eight bits.
                        _cmd.Add(0x52);
                        //second argument is the detination in bytes, or the page size
                        if (args[1].Equals(PageSizeKw, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The word PAGESIZE is recognised in any case and replaced with the
                            // page size captured at STARTCMD.
                            _cmd.Add((byte)_pageSize);
                        }
                        else
                        {
                            var tmp = ParseInt(args[1]);
                            _cmd.Add((byte)tmp);
                        }
                        break;

                    case WriteKw:
                        _cmd.Add(0x57);
                        // The number of data bytes after the size argument. For example, WRITE 2
                        // 0xAA 0x55 splits into four parts, so size is 2 and matches the first
                        // argument. Every argument, the size included, is added as a byte after
                        // 0x57.
                        var size = args.Length - 2;
                        //for write, just add all values, if the second value is the size, check to ensure it is correct
                        for (var i = 1; i < args.Length; i++)
                        {
                            var tmp = ParseInt(args[i]);
                            //index 1 is the size
                            if (i == 1 && tmp != size)
                            {
                                throw new Exception(string.Format(Resources.FdlArgumentBadError, tmp));
                            }
                            _cmd.Add((byte)tmp);
                        }
                        break;
                    default:
                        throw new Exception(string.Format(Resources.FdlCmdCreateError,args[0]));
                }


            }

        }

        /// <summary>
        /// Buffers shared by all steps of one file. TempBytes holds the latest device reply, Bytes
        /// collects the kept data, BasicTeds holds the TEDS block, and CheckSum holds the running
        /// sum.
        /// </summary>
        private class FamilyData
        {
            private readonly CheckSum _cs;
            private readonly List<byte> _bytes;
            private readonly List<byte> _tempBytes;
            private readonly List<byte> _basicTedsBytes; 

            public FamilyData()
            {
                _cs = new CheckSum();
                _bytes = new List<byte>();
                _tempBytes = new List<byte>();
                _basicTedsBytes = new List<byte>();
            }
            /// <summary>
            /// Replaces the temp buffer rather than appending to it, so each step sees only the
            /// latest reply.
            /// </summary>
            public void LoadData(byte[] data)
            {
                _tempBytes.Clear();
                _tempBytes.AddRange(data);
            }
            public CheckSum CheckSum => _cs;

            public List<byte> Bytes => _bytes;

            public List<byte> TempBytes => _tempBytes;

            public List<byte> BasicTeds => _basicTedsBytes;
        }
        #endregion
        #region Data
        /// <summary>
        /// Set from DEVICE, IBUTTON and DESCRIPTION lines. Each stays null when its line is absent,
        /// and a repeated line overwrites the earlier value.
        /// </summary>
        public readonly string Device;
        public readonly string iButton;
        public readonly string Description;
        private readonly FamilyData _familyData;
        /// <summary>
        /// Steps in file order; NexCommand walks this list using _cmdIndex.
        /// </summary>
        private readonly List<FcObject> _objects = new List<FcObject>();

        /// <summary>
        /// A value of -1 means not yet set; the constructor uses this both to reject duplicates and
        /// to require both keywords.
        /// </summary>
        public readonly int Pages = -1;
        public readonly int PageSize = -1;
        /// <summary>
        /// _cmdIndex is the position of the next step to run, and it persists between NexCommand
        /// calls. _switchIndex is the byte index taken from the latest SWITCH.
        /// </summary>
        private int _cmdIndex;
        private int _switchIndex;

        private BasicTeds _basicTeds;
        /// <summary>
        /// This field is static, so it holds the name from the latest LoadFamilyCodeForDevice call
        /// and every instance uses it in error messages.
        /// </summary>
        private static string _shortName;

        private const string FamilyCodeKw = "FAMILYCODE";
        private const string DeviceKw = "DEVICE";
        private const string iButtonKw = "IBUTTON";
        private const string DescKw = "DESCRIPTION";
        private const string PagesKw = "PAGES";
        private const string PageSizeKw = "PAGESIZE";
        private const string ClearBytesKw = "CLEARBYTES";
        private const string ClearCsKw = "CLEARCS";
        private const string AddToCsKw = "ADDTOCS";
        private const string VerifyCsKw = "VERIFYCS";
        private const string AddtoBytesKw = "ADDTOBYTES";
        private const string SkipBytesKw = "SKIPBYTES";
        private const string StartCmdKw = "STARTCMD";
        private const string SkipKw = "SKIP";
        private const string WriteKw = "WRITE";
        private const string ReadKw = "READ";
        private const string EndCmdKw = "ENDCMD";
        private const string SwitchKw = "SWITCH";
        private const string EndSwitchKw = "ENDSWITCH";
        private const string CaseKw = "CASE";
        private const string EndCaseKw = "ENDCASE";
        private const string BasicTedsKw = "BASICTEDS";
        private const string EndFamilyCodeKw = "ENDFAMILYCODE";
        #endregion
 
        #region Factory methods 

        public static FamilyCodeFile LoadFamilyCodeForDevice(int deviceId,string alternateFilePath = null)
        {
            // Formats the id as two-digit upper-case hex; for example, device 20 gives 0x14.fdl.
            // The file is looked for in the TEDS folder, or in the alternate folder when one is
            // given.
            _shortName = $"0x{deviceId:X02}.fdl";
            //if no alternate path, then load from our files
            var path = TedsUtils.GetTedsFolder();
            if (!string.IsNullOrEmpty(alternateFilePath))
            {
                path = alternateFilePath;
            }
            path = Path.Combine(path, _shortName);
            if (File.Exists(path))
            {
                // The reader is disposed once the constructor returns, so all parsing happens
                // inside the constructor.
                using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (var reader = new StreamReader(fileStream))
                    {
                        return new FamilyCodeFile(deviceId, reader);
                    }
                }
            }
            // A missing file is reported with the full path that was tried.
            throw new Exception(string.Format(Resources.TedsDeviceNotSupported, path));
        }
        #endregion
        #region Constructor
        /// <summary>
        /// The flags below track state while the file is read. The checks after the switch
        /// statement enforce order and nesting, and the checks after the loop enforce the required
        /// keywords.
        /// </summary>
        public FamilyCodeFile(int deviceId, StreamReader reader)
        {
            _cmdIndex = 0;
            var lineNum = 0;
            _familyData = new FamilyData();
            FcMemCommand currCmd = null;

            var hasFcData = false;
            var hasEndFamilyCode = false;
            var hasEndCase = false;
            var hasCase = false;
            var hasSeenMemCommand = false;
            var hasAddtoBytes = false;
            var hasBasicTeds = false;
            var endSwtichCount = 0;

            try
            {
                while (!reader.EndOfStream)
                {
                    // ReSharper disable once PossibleNullReferenceException
                    var line = reader.ReadLine();
                    lineNum++;
                    if (!string.IsNullOrEmpty(line))
                    {
                        // Only leading whitespace is trimmed. A blank line splits into one empty
                        // keyword and is rejected as unknown, and repeated spaces between tokens
                        // count as extra arguments.
                        line = line.TrimStart();
                    }
                    if (line.StartsWith("//"))
                    {
                        continue; // these are comment lines, ignore
                    }
                    // Cleared on every line and set again only by STARTCMD, SKIP, WRITE or READ,
                    // so any other keyword inside an open command block fails the check after the
                    // switch.
                    hasSeenMemCommand = false;

                    // After SWITCH or ENDCASE, hasEndCase is set, so hasCase turns true here. The
                    // next line must then be CASE or ENDSWITCH, which clear both flags; anything
                    // else fails the hasCase && hasEndCase check. Comment lines are skipped before
                    // this point, so they may sit between the two.
                    if (hasEndCase)
                    {
                        hasCase = true;
                    }

                    var bits = line.Split(' ');
                    // Keywords are matched without regard to case; arguments keep their case.
                    var keyword = bits[0].ToUpper();
                    var argCount = bits.Length - 1;

                    switch (keyword)
                    {
                        case FamilyCodeKw:
                            ArgumentCountCheck(keyword, argCount, 1);
                            // FAMILYCODE may appear only once, and its id, with quotes removed,
                            // must equal the requested device id.
                            if (hasFcData)
                            {
                                throw new Exception(MultipleKeywords(keyword));
                            }
                            // A non-numeric id fails to parse and is rejected with an error.
                            if (ParseInt(bits[1].Replace("\"", string.Empty)) != deviceId)
                            {
                                //error in device id
                                throw new Exception(Resources.FdlDeviceIdError);
                            }
                            hasFcData = true;
                            break;
                        case DeviceKw:
                            ArgumentCountCheck(keyword,argCount,1);
                            // Quotes are removed only after the line has been split on spaces, so
                            // the value must be a single token.
                            Device = bits[1].Replace("\"", string.Empty);
                            break;
                        case iButtonKw:
                            ArgumentCountCheck(keyword, argCount, 1);
                            iButton = bits[1].Replace("\"", string.Empty);
                            break;
                        case DescKw:
                            // Takes the text between the first pair of double quotes, so the
                            // description may contain spaces; no argument count check applies.
                            var parts = line.Split('"');
                            if (parts.Count() < 2)
                            {
                                throw new Exception(MissingArgument(keyword));
                            }
                            Description = parts[1];
                            break;
                        case PagesKw:
                            ArgumentCountCheck(keyword, argCount, 1);
                            // A second PAGES line throws. The readonly fields can be assigned here
                            // only because this code runs in the constructor.
                            if (Pages > -1)
                            {
                                throw new Exception(MultipleKeywords(keyword));
                            }
                            Pages = ParseInt(bits[1]);
                            break;
                        case PageSizeKw:
                            ArgumentCountCheck(keyword, argCount, 1);
                            if (PageSize > -1)
                            {
                                throw new Exception(MultipleKeywords(keyword));
                            }
                            PageSize = ParseInt(bits[1]);
                            break;
                        // CLEARCS, ADDTOCS, VERIFYCS, ADDTOBYTES, SKIPBYTES and CLEARBYTES each
                        // add one step, which NexCommand later runs in file order.
                        case ClearCsKw:
                            ArgumentCountCheck(keyword, argCount);
                            var x = new FcClearCs(_familyData);
                            _objects.Add(x);
                            break;

                        case AddToCsKw:
                            ArgumentCountCheck(keyword, argCount);
                            var y = new FcAddToCs(_familyData);
                            _objects.Add(y);
                            break;
                        case VerifyCsKw:
                            ArgumentCountCheck(keyword, argCount);
                            var z = new FcVerifyCs(_familyData);
                            _objects.Add(z);
                            break;
                        case AddtoBytesKw:
                            ArgumentCountCheck(keyword, argCount);
                            var aa = new FcAddToBytes(_familyData);
                            _objects.Add(aa);
                            hasAddtoBytes = true;
                            break;
                        case SkipBytesKw:
                            ArgumentCountCheck(keyword, argCount,1);
                            var skipCount = ParseInt(bits[1]);
                            var ab = new FcSkipBytes(_familyData, skipCount);
                            _objects.Add(ab);
                            break;
                        case ClearBytesKw:
                            ArgumentCountCheck(keyword, argCount);
                            //clear the stored data
                            var ac = new FcClearBytes(_familyData);
                            _objects.Add(ac);
                            break;
                        case StartCmdKw:
                            //start a command object
                            ArgumentCountCheck(keyword, argCount);
                            // Only one block may be open at a time.
                            if (currCmd != null)
                            {
                                throw new Exception(MultipleKeywords(keyword));
                            }
                            // The block collects its lines here and is added to _objects only at
                            // ENDCMD, so its place in the run order is where ENDCMD appears.
                            currCmd = new FcMemCommand(Pages, PageSize);
                            hasSeenMemCommand = true;
                            break;
                        case SkipKw:
                        case WriteKw:
                        case ReadKw:
                            //add read/write commands
                            if (currCmd != null)
                            {
                                // The whole line is passed on, so FcMemCommand splits out and
                                // checks its own arguments.
                                currCmd.Add(line);
                            }
                            else
                            {
                                //must have a start command
                                throw new Exception(string.Format(Resources.FdlKeyWordOutsideError,keyword,StartCmdKw,EndCmdKw));
                            }
                            hasSeenMemCommand = true;
                            break;
                        case EndCmdKw:
                            ArgumentCountCheck(keyword, argCount);
                            if (currCmd == null)
                            {
                                throw new Exception(string.Format(Resources.FdlKeyWordMissingError,EndCmdKw,StartCmdKw));
                            }
                            //copy read/write commands
                            _objects.Add(currCmd);
                            currCmd = null;
                            break;
                        case SwitchKw:
                            ArgumentCountCheck(keyword, argCount, 1);
                            // The index is only range-checked when the step runs, against the
                            // reply loaded at that time.
                            var tmpidx = ParseInt(bits[1]);
                            var bc = new FcSwitch(tmpidx, _familyData);
                            _objects.Add(bc);
                            hasEndCase = true;
                            // Counts SWITCH lines minus ENDSWITCH lines; after the loop, only a
                            // negative count is rejected.
                            endSwtichCount += 1;
                            break;
                        case EndSwitchKw:
                            ArgumentCountCheck(keyword, argCount);
                            _objects.Add(new FcEndSwitch());
                            hasEndCase = false;
                            hasCase = false;
                            endSwtichCount -= 1;
                            break;
                        case CaseKw:
                            ArgumentCountCheck(keyword, argCount, 1);
                            // A CASE becomes a step only directly after SWITCH or ENDCASE.
                            // Anywhere else it sets hasCase while hasEndCase is false, which the
                            // check after the switch rejects.
                            if (!hasEndCase)
                            {
                                hasCase = true;
                            }
                            else
                            {
                                var bd = new FcCase(ParseInt(bits[1]));
                                _objects.Add(bd);
                                hasEndCase = false;
                                hasCase = false;
                            }
                            break;
                        case EndCaseKw:
                            ArgumentCountCheck(keyword, argCount);
                            var bf = new FcEndCase();
                            _objects.Add(bf);
                            // Sets up the hasCase update at the top of the next iteration, which
                            // requires the next keyword to be CASE or ENDSWITCH.
                            hasEndCase = true;
                            break;
                        case BasicTedsKw:
                            ArgumentCountCheck(keyword, argCount);
                            var bg = new FcBasicTeds(_familyData);
                            _objects.Add(bg);
                            hasBasicTeds = true;
                            break;
                        case EndFamilyCodeKw:
                            ArgumentCountCheck(keyword, argCount);
                            // Accepted only after FAMILYCODE; any lines after it are still parsed
                            // and added as steps.
                            if (!hasFcData)
                            {
                                throw new Exception(string.Format(Resources.FdlKeyWordWithoutError, EndFamilyCodeKw, FamilyCodeKw));
                            }
                            var bh = new FcEndFamilyCode();
                            _objects.Add(bh);
                            hasEndFamilyCode = true;
                            break;
                        default:
                            throw new Exception(string.Format(Resources.FdlKeyWordUnknownError,keyword));
                    }

                    // Checked after every keyword, so the first line that is not a comment must be
                    // FAMILYCODE.
                    if(!hasFcData)
                    {
                        throw new Exception(string.Format(Resources.FdlKeyWordFirstRequiredError,FamilyCodeKw));
                    }
                    // While a block is open, only SKIP, WRITE and READ lines pass until ENDCMD;
                    // ENDCMD passes because it closes the block first.
                    if (!(currCmd == null || hasSeenMemCommand))
                    {
                        //oops I have command going
                        throw new Exception(string.Format(Resources.FdlKeyWordNotPermittedError,keyword,StartCmdKw));
                    }
                    // These two checks enforce the SWITCH/CASE/ENDCASE order described where
                    // hasCase is updated.
                    if(hasCase && !hasEndCase)
                    {
                        throw new Exception(string.Format(Resources.FdlKeyWordsNotFollowError,keyword,SwitchKw,EndCaseKw));
                    }
                    if(hasCase && hasEndCase)
                    {
                        throw new Exception(string.Format(Resources.FdlKeyWordNotPermittedError,keyword,SwitchKw));
                    }

                }
                // Once every line has been read, the file must have at least one step, PAGES,
                // PAGESIZE, ENDFAMILYCODE, BASICTEDS, ADDTOBYTES, and DEVICE or IBUTTON.
                if (_objects.Count == 0)
                {
                    throw new Exception(Resources.FdlNoKeyWordsFoundError);
                }
                if(Pages == -1)
                {
                    throw new Exception(MissingKeyword(PagesKw));
                }
                if(PageSize == -1)
                {
                    throw new Exception(MissingKeyword(PageSizeKw));
                }
                if(!hasEndFamilyCode)
                {
                    throw new Exception(MissingKeyword(EndFamilyCodeKw));
                }
                if(!hasBasicTeds)
                {
                    throw new Exception(MissingKeyword(BasicTedsKw));
                }
                if (!hasAddtoBytes)
                {
                    throw new Exception(MissingKeyword(AddtoBytesKw));
                }
                // At least one of DEVICE or IBUTTON must give a non-empty name.
                if (string.IsNullOrEmpty(Device) && string.IsNullOrEmpty(iButton))
                {
                    throw new Exception(string.Format(Resources.FdlKeyWordsMinError, DeviceKw,iButtonKw));
                }
                if(endSwtichCount < 0)
                {
                    throw new Exception(string.Format(Resources.FdlKeyWordWithoutError, EndSwitchKw,SwitchKw));
                }
                
            }
            catch (Exception ex)
            {
                // Every parse error is rethrown with the file name and the line number reached,
                // keeping the original exception as the inner one.
                throw new Exception(string.Format(Resources.FdlFileParseError,_shortName, lineNum, ex.Message), ex);
            }
        }
        #endregion
        #region Publics

        #region Error Handling
        private string MissingArgument(string keyword)
        {
            return string.Format(Resources.FdlMissingArgsError,keyword);
        }
        private string MissingKeyword(string keyword)
        {
            return string.Format(Resources.FdlMissingKeywordsError,keyword);
        }
        private string MultipleKeywords(string keyword)
        {
            return string.Format(Resources.FdlMultipleKeywordsError,keyword);
        }

        /// <summary>
        /// Each keyword takes an exact argument count, zero unless one is given; too few and too
        /// many arguments raise different messages.
        /// </summary>
        private void ArgumentCountCheck(string keyword, int argCount, int expected = 0)
        {
            if (argCount < expected)
            {
                throw new Exception(MissingArgument(keyword));
            }
            if (argCount > expected)
            {
                throw new Exception(string.Format(Resources.FdlTooManyArgsError, keyword, argCount - expected));
            }
        }
        #endregion

        /// <summary>
        /// This method allows you to access the basic teds information
        /// </summary>
        /// <param name="is1_0">Set false if this is not 1.0 (default is 1.0)</param>
        /// <returns>Instance of basic teds</returns>
        public BasicTeds GetBasicTeds(bool is1_0 = true)
        {
            // Decodes whatever the BASICTEDS step stored last, so it gives meaningful data only
            // after that step has run.
            _basicTeds = new BasicTeds(_familyData.BasicTeds.ToArray(), is1_0);
            return _basicTeds;
        }
        /// <summary>
        /// Returns all data in tbyte buffer
        /// </summary>
        public byte[] GetBytes => _familyData.Bytes.ToArray();

        /// <summary>
        /// Returns the next command or zero length array if there are none
        /// Note: this must be called before assigning any data read from a TEDS device
        /// </summary>
        /// <returns></returns>
        public byte[] NexCommand()
        {
            // With no further memory command, this zero length array is returned.
            var cmd = new byte[0];
            try
            {
                // Runs steps in order from where the previous call stopped, so each call resumes
                // just after the last memory command it returned.
                while (_cmdIndex < _objects.Count) //next command
                {
                    _objects[_cmdIndex].Execute();
                    // The switch index is recorded only after Execute has checked it against the
                    // loaded reply.
                    if (_objects[_cmdIndex] is FcSwitch)
                    {
                        var tmp = _objects[_cmdIndex] as FcSwitch;
                        _switchIndex = tmp.Index;
                    }

                    // Example: SWITCH 2 with reply {0x10, 0x20, 0x33}. CASE 0x33 runs its body,
                    // while CASE 0x34 makes the inner loop advance _cmdIndex to the next ENDCASE.
                    // The increment at the end of the outer loop then moves past that ENDCASE.
                    if ((_objects[_cmdIndex] is FcCase) &&
                        (_objects[_cmdIndex] as FcCase).Value !=
                        _familyData.TempBytes[_switchIndex])
                    {
                        while (_cmdIndex < _objects.Count)
                        {
                            if (_objects[_cmdIndex] is FcEndCase)
                            {
                                _objects[_cmdIndex].Execute();
                                break;
                            }
                            _cmdIndex++;
                        }
                    }

                    // Returns the block's bytes and stops. The caller sends them, loads the reply
                    // with LoadData, and calls again to run the steps that check and store that
                    // reply.
                    if (_objects[_cmdIndex] is FcMemCommand)
                    {
                        cmd = ( _objects[_cmdIndex] as FcMemCommand).Command;
                        _cmdIndex++;
                        break;
                    }

                    // Completion is flagged, but the loop goes on through any remaining steps.
                    if (_objects[_cmdIndex] is FcEndFamilyCode)
                    {
                        _completed = true;
                    }
                    _cmdIndex++;
                }
            }
            catch (Exception e)
            {
                // Execution errors are rethrown with the file name, keeping the original exception
                // as the inner one.
                throw new Exception(string.Format(Resources.FdlFileExecutionError,_shortName, e.Message), e);
            }
            return cmd;

        }
        /// <summary>
        /// We load all the data read back from the TEDS device all at once, before processing
        /// </summary>
        /// <param name="data"></param>
        public void LoadData(byte[] data)
        {
            // Replaces the temp buffer with the device reply; the steps run by the next NexCommand
            // call read it.
            _familyData.LoadData(data);
        }

        /// <summary>
        /// Set only when NexCommand runs the ENDFAMILYCODE step.
        /// </summary>
        private bool _completed = false;

        /// <summary>
        /// Allows you to determine if the file is complete executing
        /// </summary>
        public bool IsComplete => _completed;

        /// <summary>
        /// Accepts decimal or 0x hex. Text that fails to parse throws an exception.
        /// </summary>
        private static int ParseInt(string value)
        {
            var intVal = 0;
            bool result;
            // The prefix check ignores case, so 0X1f also parses as 31; hex text without the
            // prefix, such as 1F, fails.
            if (value.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase))
            {
                result = int.TryParse(value.Substring(2), NumberStyles.HexNumber,CultureInfo.InvariantCulture, out intVal);
            }
            else
            {
                result = int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intVal);
                
            }
            if (!result)
            {
                throw new Exception(string.Format(Resources.FdlArgumentNumberError, value));
            }
            return intVal;
        }


        #endregion
    }
}
