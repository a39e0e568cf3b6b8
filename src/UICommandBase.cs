/*
 * Metadata record for one command: an int Index, a descriptive Instruction, a Usage pattern and
 * the Command name. Each shown command class keeps one static instance in UIInfo, and those
 * instances use indexes 0 through 16, each once.
 */
using System;

namespace SunStudio
{
    class UICommandBase
    {
        private int index;
        private string instruction;
        private string usage;
        private string command;


        public int Index
        {
            get
            {
                return index;
            }

            set
            {
                index = value;
            }
        }

        public string Instruction
        {
            get
            {
                return instruction;
            }

            set
            {
                instruction = value;
            }
        }

        public string Usage
        {
            get
            {
                return usage;
            }

            set
            {
                usage = value;
            }
        }

        public string Command
        {
            get
            {
                return command;
            }

            set
            {
                command = value;
            }
        }

        /// <summary>
        /// Assigns through the properties, which only store the values, so null texts and duplicate
        /// indexes are accepted as given.
        /// </summary>
        public UICommandBase(int _index,string _instruction,string _usage, string _command)
        {
            Index = _index;
            Instruction = _instruction;
            Usage = _usage;
            Command = _command;
        }
    }
}
