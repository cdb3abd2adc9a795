/*
 * Declares an exception type that adds nothing to Exception.
 */
using System;


namespace FileListViewer
{
    public class NotFoundParserException : Exception
    {

    }
}
