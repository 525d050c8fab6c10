/*
 * Exception carrying a message for failed tokenizing or parsing.
 */
using System;

namespace ValvoMex.LowRentParser
{
public class ParsingException : Exception
{
    public ParsingException(string msg) : base(msg)
    {
    }
}
}
