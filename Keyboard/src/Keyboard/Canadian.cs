/*
 * Converts keystroke sequences into single output characters from a fixed set of code points.
 * IfUsedAsModifierChar decides whether a key should be held back as a pending modifier.
 * ProcessChar combines the pending key in PrevKey with the current key and, for many pairs, with
 * the key before it in PrevPrevKey, then picks one character. Both methods share PrevKey through
 * ScriptClass: ProcessChar writes only (char)0 into it, clearing a modifier it has consumed, and
 * IfUsedAsModifierChar compares against it to refuse an immediate repeat. Nothing in this class
 * writes a modifier into PrevKey, so combinations work only if that happens before the follow-up
 * key reaches ProcessChar. Pairs that match nothing go to noModifier, which lets space and a few
 * punctuation keys through and returns (char)0 for everything else.
 */
using System;
using System.Windows.Forms;

namespace Keyboard
{
    /// <summary>
    /// The class declares no fields of its own. textBox, PrevKey and PrevPrevKey are members of
    /// ScriptClass, and every key mapping is written out in the nested switches of ProcessChar,
    /// with no lookup table.
    /// </summary>
    sealed class Canadian : ScriptClass, IScript
    {
        /// <summary>
        /// Keeps the text box so that IfUsedAsModifierChar can set its deadCharTyped flag. PrevKey
        /// and PrevPrevKey come from ScriptClass and are not set in this class.
        /// </summary>
        public Canadian(UTextBox textBox)
        {
            // The constructor does no other setup, so PrevKey and PrevPrevKey keep whatever
            // starting values ScriptClass gives them. If both start at (char)0, the first
            // ProcessChar call matches no outer case and goes straight to noModifier.
            this.textBox = textBox;
        }

        /// <summary>
        /// Decides whether currChar should be held as a pending modifier instead of being typed at
        /// once, and records that decision on the text box through deadCharTyped.
        /// </summary>
        public bool IfUsedAsModifierChar(char currChar)
        {
            // The flag is cleared on every call so that a key which is not a modifier never leaves
            // an earlier true value behind.
            textBox.deadCharTyped = false;

            // The match is case-sensitive and covers only the listed characters. Digits, space and
            // the punctuation that ProcessChar uses as second keys ('.', '/', '|', '\\', '=', ';'
            // and so on) never count as modifiers. A key equal to PrevKey is refused, so pressing
            // the same modifier twice in a row never sets the flag the second time.
            if ("#$?@ACEFGHIJKLMNOPQRSTUVWXYZ[]abcdefghijklmnopqrstuvwxyz{}".IndexOf(currChar) != -1 && currChar != PrevKey)
            {
                // The flag is set before returning, so the flag and the return value always agree:
                // a true return always comes with deadCharTyped true, and a false return always
                // leaves it false from the first statement.
                textBox.deadCharTyped = true;

                // Some accepted keys, such as '$', 'F', 'G', 'J', 'W', ']', 'j' and '}', have no
                // outer case in ProcessChar. When one of them is PrevKey, the next key goes
                // straight to noModifier and PrevKey is not cleared. Example: 'a' with PrevKey at
                // (char)0 passes both tests and returns true here, while 'a' with PrevKey already
                // 'a' fails the second test.
                return true;
            }
        
            // Reached for every key outside the list, such as '.', '/', '+', '|', space or a
            // digit, and for a key equal to PrevKey. deadCharTyped is already false at this point.
            return false;
        }

        /// <summary>
        /// Maps the key just typed to one output character. It uses the pending modifier in PrevKey
        /// and, for most combinations, the key typed before that in PrevPrevKey. The comparison
        /// order is: PrevKey picks the outer case, currChar picks the inner case, and PrevPrevKey
        /// is then tested top to bottom, where the first match wins. Example: with PrevPrevKey 'k',
        /// PrevKey 'i' and currChar '.', the result is 0x146d. With PrevPrevKey not in the 'i' +
        /// '.' list, the same two keys give 0x1403. This method reads PrevPrevKey but never writes
        /// it.
        /// </summary>
        public char ProcessChar(char currChar, TextBoxBase textBox)
        {
            // PrevKey values that have no case here fall through to noModifier after the switch.
            // Some keys that IfUsedAsModifierChar accepts, such as 'B', 'D', 'j' or '$', take that
            // path, and PrevKey is left as it was in that case.
            switch (PrevKey)
            {
                // '#' can be the modifier, as in this case. It can also be the earlier key in the
                // "A.", "I.", "O.", "a.", "i." and "o." lists, where it is compared against
                // PrevPrevKey, so its meaning depends on its position in the sequence.
                case '#':
                    // Every handled case clears PrevKey before anything else. That way the
                    // modifier is used up by exactly one following key, whether or not a syllabic
                    // character comes out. Putting a return above this line in any case would
                    // leave the modifier pending for the next key as well.
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // PrevPrevKey is checked for 'q' and then 'u'. Any other earlier key,
                            // including none, gives 0x15a6.
                            if (PrevPrevKey == 'q') return (char)0x166f;
                            // Example: 'q', '#', '.' gives 0x166f and 'u', '#', '.' gives 0x1670.
                            // The 'q' test runs first, but the two keys differ, so the order
                            // changes no result.
                            if (PrevPrevKey == 'u') return (char)0x1670;

                            return (char)0x15a6;
                    }

                    // Keys other than '.' after '#' produce no syllable and go through the plain
                    // fallback.
                    return noModifier(currChar);

                case '?':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // '?' followed by '.' always gives 0x141e, whatever key came before.
                            return (char)0x141e;
                    }

                    // A key other than '.' still uses up the '?' modifier, because PrevKey has
                    // already been cleared. Example: '?', '/' returns '/' from noModifier, and
                    // '?', 'x' returns (char)0.
                    return noModifier(currChar);

                // Every earlier key tested under "@." is lowercase. An uppercase earlier key such
                // as 'C' therefore never matches and falls through to the default result.
                case '@':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // The '@' + '.' pair picks its result from the lowercase key typed
                            // before '@'. Example: 'c', '@', '.' gives 0x148a. An unlisted earlier
                            // key gives 0x1402.
                            if (PrevPrevKey == 'c') return (char)0x148a;
                            if (PrevPrevKey == 'f') return (char)0x1554;
                            if (PrevPrevKey == 'k') return (char)0x146c;
                            if (PrevPrevKey == 'l') return (char)0x14d4;
                            if (PrevPrevKey == 'n') return (char)0x14c1;
                            if (PrevPrevKey == 'p') return (char)0x1430;
                            if (PrevPrevKey == 'q') return (char)0x157e;
                            if (PrevPrevKey == 'r') return (char)0x1545;
                            if (PrevPrevKey == 's') return (char)0x14ee;
                            if (PrevPrevKey == 't') return (char)0x144d;
                            if (PrevPrevKey == 'u') return (char)0x158e;
                            if (PrevPrevKey == 'y') return (char)0x1527;

                            // Example: 'b', '@', '.' gives 0x1402 because 'b' is not among the
                            // tested letters. '@', '.' with PrevPrevKey at (char)0 gives the same
                            // value.
                            return (char)0x1402;
                    }

                    // After '@', a ';' or space passes through unchanged, while a letter or '='
                    // returns (char)0.
                    return noModifier(currChar);

                // 'A' handles five second keys: apostrophe, '.', '=', '\\' and '|'. A key outside
                // these, such as '/', skips the inner switch and reaches the noModifier call at
                // the end of this case, which returns '/' unchanged.
                case 'A':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        // The apostrophe combination exists only when 'h' came before. Otherwise
                        // the apostrophe goes to noModifier, which returns (char)0 for it.
                        case '\'':
                            // Example: 'h', 'A', apostrophe gives 0x157a, while 'h', 'a',
                            // apostrophe gives 0x1579. The case of the modifier alone changes the
                            // result.
                            if (PrevPrevKey == 'h') return (char)0x157a;

                            return noModifier(currChar);

                        // Uppercase and lowercase earlier keys are separate entries here, so 'L'
                        // and 'l' before "A." give different characters (0x14e8 and 0x14db). Any
                        // earlier key not listed gives 0x140b.
                        case '.':
                            if (PrevPrevKey == '#') return (char)0x15a5;
                            if (PrevPrevKey == 'F') return (char)0x155b;
                            if (PrevPrevKey == 'L') return (char)0x14e8;
                            if (PrevPrevKey == 'M') return (char)0x14b8;
                            if (PrevPrevKey == 'N') return (char)0x14cd;
                            if (PrevPrevKey == 'P') return (char)0x1446;
                            if (PrevPrevKey == 'R') return (char)0x154e;
                            if (PrevPrevKey == 'S') return (char)0x1516;
                            if (PrevPrevKey == 'U') return (char)0x1676;
                            if (PrevPrevKey == 'X') return (char)0x1523;
                            if (PrevPrevKey == 'Y') return (char)0x153b;
                            if (PrevPrevKey == '[') return (char)0x1567;
                            if (PrevPrevKey == ']') return (char)0x1568;
                            if (PrevPrevKey == 'l') return (char)0x14db;
                            if (PrevPrevKey == 'c') return (char)0x1491;
                            if (PrevPrevKey == 'd') return (char)0x1463;
                            if (PrevPrevKey == 'f') return (char)0x155a;
                            if (PrevPrevKey == 'k') return (char)0x1473;
                            if (PrevPrevKey == 'm') return (char)0x14ab;
                            if (PrevPrevKey == 'n') return (char)0x14c8;
                            if (PrevPrevKey == 'p') return (char)0x1439;
                            if (PrevPrevKey == 'q') return (char)0x1584;
                            if (PrevPrevKey == 'r') return (char)0x154c;
                            if (PrevPrevKey == 's') return (char)0x14f5;
                            if (PrevPrevKey == 't') return (char)0x1456;
                            if (PrevPrevKey == 'u') return (char)0x1594;
                            if (PrevPrevKey == 'w') return (char)0x1419;
                            if (PrevPrevKey == 'x') return (char)0x1502;
                            if (PrevPrevKey == 'y') return (char)0x152e;

                            // Example: 'b', 'A', '.' gives 0x140b because 'b' is not tested. The
                            // same value comes back when PrevPrevKey is (char)0, so "A." always
                            // produces a character.
                            return (char)0x140b;

                        // '=' after 'A' is defined only for 'P' and 't' as the earlier key.
                        case '=':
                            // Example: 'P', 'A', '=' gives 0x1448 and 't', 'A', '=' gives 0x15ad.
                            // 'T', 'A', '=' matches neither, because the test is case-sensitive,
                            // and returns (char)0 through noModifier.
                            if (PrevPrevKey == 'P') return (char)0x1448;
                            if (PrevPrevKey == 't') return (char)0x15ad;

                            return noModifier(currChar);

                        // '\\' after 'A' has no default result. An unlisted earlier key sends '\\'
                        // to noModifier, which gives (char)0.
                        case '\\':
                            // 'w' is the only lowercase earlier key in this list. So 'C', 'A',
                            // '\\' gives 0x14a0, but 'c', 'A', '\\' matches nothing and returns
                            // (char)0.
                            if (PrevPrevKey == 'w') return (char)0x141b;
                            if (PrevPrevKey == 'C') return (char)0x14a0;
                            if (PrevPrevKey == 'K') return (char)0x1482;
                            if (PrevPrevKey == 'M') return (char)0x14ba;
                            if (PrevPrevKey == 'N') return (char)0x14cf;
                            if (PrevPrevKey == 'S') return (char)0x1504;
                            if (PrevPrevKey == 'T') return (char)0x1465;
                            if (PrevPrevKey == 'Y') return (char)0x153d;

                            return noModifier(currChar);

                        // '|' after 'A' also has no default result, so only the listed earlier
                        // keys produce a character.
                        case '|':
                            // Example: 'K', 'A', '|' gives 0x1481, while 'k', 'A', '|' returns
                            // (char)0. Every key tested here differs from the others, so
                            // reordering these tests would change no result.
                            if (PrevPrevKey == 'C') return (char)0x149f;
                            if (PrevPrevKey == 'F') return (char)0x155c;
                            if (PrevPrevKey == 'K') return (char)0x1481;
                            if (PrevPrevKey == 'L') return (char)0x14e9;
                            if (PrevPrevKey == 'M') return (char)0x14b9;
                            if (PrevPrevKey == 'N') return (char)0x14ce;
                            if (PrevPrevKey == 'P') return (char)0x1447;
                            if (PrevPrevKey == 'R') return (char)0x154f;
                            if (PrevPrevKey == 'S') return (char)0x1503;
                            if (PrevPrevKey == 'T') return (char)0x1464;
                            if (PrevPrevKey == 'X') return (char)0x1524;
                            if (PrevPrevKey == 'Y') return (char)0x153c;
                            if (PrevPrevKey == ']') return (char)0x1569;
                            if (PrevPrevKey == 'w') return (char)0x141a;

                            return noModifier(currChar);
                    }

                    // Keys that the inner switch does not list end here. For example, 'A' then ';'
                    // returns ';', and 'A' then 'x' returns (char)0.
                    return noModifier(currChar);

                // As a modifier, 'C' handles only '\\'. As an earlier key it appears in many
                // lists, for example 'C', 'A', '|' or 'C', 'e', '.'.
                case 'C':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        // These single-entry cases ('C', 'P', 'Q', 'T' and 'w' with '\\') match
                        // only when 's' was typed before the modifier.
                        case '\\':
                            // Example: 's', 'C', '\\' gives 0x150f. 'C', '.' returns '.' from
                            // noModifier because '.' is not handled under this modifier.
                            if (PrevPrevKey == 's') return (char)0x150f;

                            // '\\' is not in noModifier's pass-through set, so any earlier key
                            // other than 's' makes this return (char)0.
                            return noModifier(currChar);
                    }

                    return noModifier(currChar);

                // 'E' handles only '.' and '/'. '/' always yields a character, through the list or
                // the default, while '.' yields one only after 'C'.
                case 'E':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // "E." yields a character only after 'C'. Without it, '.' passes
                            // through unchanged via noModifier.
                            if (PrevPrevKey == 'C') return (char)0x1664;

                            return noModifier(currChar);

                        // The list tests 'j' as well as 'J'. Because the first match wins, adding
                        // another entry for a key already listed has no effect. Any unlisted
                        // earlier key gives 0x1408.
                        case '/':
                            // Example: 'G', 'E', '/' gives 0x15c7. 'x', 'E', '/' matches no test
                            // and returns 0x1408 instead of '/'.
                            if (PrevPrevKey == 'G') return (char)0x15c7;
                            if (PrevPrevKey == 'H') return (char)0x15d9;
                            if (PrevPrevKey == 'J') return (char)0x161f;
                            if (PrevPrevKey == 'K') return (char)0x15fe;
                            if (PrevPrevKey == 'L') return (char)0x162b;
                            if (PrevPrevKey == 'Q') return (char)0x166a;
                            if (PrevPrevKey == 'R') return (char)0x1631;
                            if (PrevPrevKey == 'S') return (char)0x1657;
                            if (PrevPrevKey == 'T') return (char)0x15e5;
                            if (PrevPrevKey == 'V') return (char)0x1637;
                            if (PrevPrevKey == 'Z') return (char)0x164b;
                            if (PrevPrevKey == 'd') return (char)0x1453;
                            if (PrevPrevKey == 'g') return (char)0x15f2;
                            if (PrevPrevKey == 'h') return (char)0x1436;
                            if (PrevPrevKey == 'j') return (char)0x1618;
                            if (PrevPrevKey == 'k') return (char)0x15f8;
                            if (PrevPrevKey == 'l') return (char)0x1625;
                            if (PrevPrevKey == 'm') return (char)0x160b;
                            if (PrevPrevKey == 'n') return (char)0x1605;
                            if (PrevPrevKey == 'p') return (char)0x15eb;
                            if (PrevPrevKey == 'q') return (char)0x165e;
                            if (PrevPrevKey == 'r') return (char)0x15cd;
                            if (PrevPrevKey == 's') return (char)0x1651;
                            if (PrevPrevKey == 't') return (char)0x15df;
                            if (PrevPrevKey == 'v') return (char)0x163d;
                            if (PrevPrevKey == 'y') return (char)0x1611;
                            if (PrevPrevKey == 'w') return (char)0x15d3;
                            if (PrevPrevKey == 'z') return (char)0x1643;

                            // Because of this default, "E/" never produces a plain '/'. By
                            // contrast, "a/", "e/", "o/" and "u/" end in noModifier and can return
                            // '/' itself.
                            return (char)0x1408;
                    }

                    return noModifier(currChar);

                // 'H' handles only the apostrophe. It is used elsewhere as an earlier key in the
                // '/' lists of 'E', 'a', 'e', 'i', 'o' and 'u'.
                case 'H':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\'':
                            // 'H' followed by an apostrophe ignores the earlier key.
                            return (char)0x157c;
                    }

                    // 'H', '/' returns '/' here, whereas 'h', '/' gives 0x144b, so the case of
                    // this modifier decides whether '/' is converted.
                    return noModifier(currChar);

                case 'I':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\'':
                            // Example: 'h', 'I', apostrophe gives 0x1576. With any other earlier
                            // key the apostrophe returns (char)0, since noModifier does not pass
                            // it through.
                            if (PrevPrevKey == 'h') return (char)0x1576;

                            return noModifier(currChar);

                        // '*' is used only after 'I', 'e' and 'i', and only when 'T' came before.
                        case '*':
                            // Example: 'T', 'I', '*' gives 0x1563. With any other earlier key, '*'
                            // returns (char)0, because noModifier does not pass '*' through
                            // either.
                            if (PrevPrevKey == 'T') return (char)0x1563;

                            return noModifier(currChar);

                        // 'm' is tested twice in this list, and only the first test can ever
                        // match. An unlisted earlier key gives 0x1404.
                        case '.':
                            if (PrevPrevKey == '#') return (char)0x15a1;
                            if (PrevPrevKey == 'K') return (char)0x1478;
                            if (PrevPrevKey == 'L') return (char)0x14e0;
                            if (PrevPrevKey == 'M') return (char)0x14b0;
                            if (PrevPrevKey == 'P') return (char)0x143e;
                            if (PrevPrevKey == 'S') return (char)0x1512;
                            if (PrevPrevKey == 'U') return (char)0x1590;
                            if (PrevPrevKey == 'W') return (char)0x1496;
                            if (PrevPrevKey == 'Y') return (char)0x1533;
                            if (PrevPrevKey == '[') return (char)0x1562;
                            if (PrevPrevKey == 'c') return (char)0x148c;
                            if (PrevPrevKey == 'd') return (char)0x145b;
                            if (PrevPrevKey == 'f') return (char)0x1556;
                            if (PrevPrevKey == 'k') return (char)0x146e;
                            if (PrevPrevKey == 'l') return (char)0x14d6;
                            if (PrevPrevKey == 'm') return (char)0x14a6;
                            if (PrevPrevKey == 'm') return (char)0x14a6;
                            if (PrevPrevKey == 'n') return (char)0x14c3;
                            if (PrevPrevKey == 'p') return (char)0x1432;
                            if (PrevPrevKey == 'q') return (char)0x1580;
                            if (PrevPrevKey == 'r') return (char)0x1547;
                            if (PrevPrevKey == 's') return (char)0x14f0;
                            if (PrevPrevKey == 't') return (char)0x144f;
                            if (PrevPrevKey == 'w') return (char)0x1410;
                            if (PrevPrevKey == 'x') return (char)0x14fa;
                            if (PrevPrevKey == 'y') return (char)0x1529;

                            // Example: 'K', 'I', '.' gives 0x1478 and 'k', 'I', '.' gives 0x146e.
                            // 'g', 'I', '.' is not listed and gives the default 0x1404.
                            return (char)0x1404;

                        case '=':
                            // Only lowercase 't' is tested. 't', 'I', '=' gives 0x15a9, while 'T',
                            // 'I', '=' returns (char)0.
                            if (PrevPrevKey == 't') return (char)0x15a9;

                            return noModifier(currChar);

                        // The '|' list under 'I' has no default, so unlisted earlier keys reach
                        // noModifier.
                        case '|':
                            // Example: 'S', 'I', '|' gives 0x14fb, a different value from 'S',
                            // 'I', '.', which gives 0x1512. Each second key has its own result for
                            // the same earlier key.
                            if (PrevPrevKey == 'C') return (char)0x1497;
                            if (PrevPrevKey == 'K') return (char)0x1479;
                            if (PrevPrevKey == 'L') return (char)0x14e1;
                            if (PrevPrevKey == 'M') return (char)0x14b1;
                            if (PrevPrevKey == 'P') return (char)0x143f;
                            if (PrevPrevKey == 'S') return (char)0x14fb;
                            if (PrevPrevKey == 'T') return (char)0x145c;
                            if (PrevPrevKey == 'Y') return (char)0x1534;
                            if (PrevPrevKey == 'w') return (char)0x1411;

                            return noModifier(currChar);
                    }

                    // After 'I', an unlisted key such as '/' or ';' passes through unchanged. A
                    // letter returns (char)0.
                    return noModifier(currChar);

                case 'K':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // 'K', 'S' and 'N' map their follow-up keys directly without looking
                            // at PrevPrevKey.
                            return (char)0x1484;

                        // Example: 'K', '/' gives 0x1601 whatever came before 'K', since this case
                        // never reads PrevPrevKey.
                        case '/':
                            return (char)0x1601;

                        case '\\':
                            return (char)0x150e;
                    }

                    // Keys other than '.', '/' and '\\' after 'K' go to noModifier. So 'K', '|'
                    // returns (char)0, even though '|' is handled after 'A', 'I' and 'O'.
                    return noModifier(currChar);

                case 'N':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '/':
                            // 'N', '/' gives 0x14d1 regardless of the earlier key. 'N', '.'
                            // returns '.' unchanged because '.' is not handled under 'N'. 'N' also
                            // works as an earlier key, for example 'N', 'a', '.' gives 0x14cb.
                            return (char)0x14d1;
                    }

                    return noModifier(currChar);

                case 'O':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\'':
                            // Example: 'h', 'O', apostrophe gives 0x1578. Any other earlier key
                            // sends the apostrophe to noModifier, which returns (char)0.
                            if (PrevPrevKey == 'h') return (char)0x1578;

                            return noModifier(currChar);

                        // "O." uses the same set of earlier keys as "I." and "A.", with 0x1406 as
                        // the default.
                        case '.':
                            if (PrevPrevKey == '#') return (char)0x15a3;
                            if (PrevPrevKey == 'K') return (char)0x147c;
                            if (PrevPrevKey == 'L') return (char)0x14e4;
                            if (PrevPrevKey == 'M') return (char)0x14b4;
                            if (PrevPrevKey == 'P') return (char)0x1442;
                            if (PrevPrevKey == 'S') return (char)0x1514;
                            if (PrevPrevKey == 'U') return (char)0x1674;
                            if (PrevPrevKey == 'W') return (char)0x149a;
                            if (PrevPrevKey == 'Y') return (char)0x1537;
                            if (PrevPrevKey == '[') return (char)0x1565;
                            if (PrevPrevKey == 'c') return (char)0x148e;
                            if (PrevPrevKey == 'd') return (char)0x145f;
                            if (PrevPrevKey == 'f') return (char)0x1558;
                            if (PrevPrevKey == 'k') return (char)0x1470;
                            if (PrevPrevKey == 'l') return (char)0x14d8;
                            if (PrevPrevKey == 'm') return (char)0x14a8;
                            if (PrevPrevKey == 'n') return (char)0x14c5;
                            if (PrevPrevKey == 'p') return (char)0x1434;
                            if (PrevPrevKey == 'q') return (char)0x1582;
                            if (PrevPrevKey == 'r') return (char)0x1549;
                            if (PrevPrevKey == 's') return (char)0x14f2;
                            if (PrevPrevKey == 't') return (char)0x1451;
                            if (PrevPrevKey == 'w') return (char)0x1414;
                            if (PrevPrevKey == 'x') return (char)0x14fe;
                            if (PrevPrevKey == 'y') return (char)0x152b;

                            // Example: 'P', 'O', '.' gives 0x1442. An earlier key outside the
                            // list, such as 'b', gives 0x1406.
                            return (char)0x1406;

                        // "O=" has a default (0x1407), unlike '=' under 'A', 'I', 'a', 'e' and
                        // 'i'. So after 'O', '=' always produces a syllabic character.
                        case '=':
                            // 'T' is the only uppercase key tested here. 'T', 'O', '=' gives
                            // 0x1452 and 't', 'O', '=' gives 0x15ab, so the case of the earlier
                            // key selects between them.
                            if (PrevPrevKey == 'T') return (char)0x1452;
                            if (PrevPrevKey == 'c') return (char)0x148f;
                            if (PrevPrevKey == 'k') return (char)0x1471;
                            if (PrevPrevKey == 'l') return (char)0x14d9;
                            if (PrevPrevKey == 'm') return (char)0x14a9;
                            if (PrevPrevKey == 'n') return (char)0x14c6;
                            if (PrevPrevKey == 'p') return (char)0x1435;
                            if (PrevPrevKey == 's') return (char)0x14f3;
                            if (PrevPrevKey == 't') return (char)0x15ab;
                            if (PrevPrevKey == 'y') return (char)0x152c;

                            return (char)0x1407;

                        case '\\':
                            // Only 'w' is tested. 'C', 'O', '\\' therefore returns (char)0, while
                            // 'C', 'A', '\\' gives 0x14a0.
                            if (PrevPrevKey == 'w') return (char)0x1416;

                            return noModifier(currChar);

                        case '|':
                            // 'C' is not in this list. 'C', 'O', '|' returns (char)0, while 'C',
                            // 'A', '|' gives 0x149f.
                            if (PrevPrevKey == 'K') return (char)0x147d;
                            if (PrevPrevKey == 'L') return (char)0x14e5;
                            if (PrevPrevKey == 'M') return (char)0x14b5;
                            if (PrevPrevKey == 'P') return (char)0x1443;
                            if (PrevPrevKey == 'S') return (char)0x14ff;
                            if (PrevPrevKey == 'T') return (char)0x1460;
                            if (PrevPrevKey == 'Y') return (char)0x1538;
                            if (PrevPrevKey == 'w') return (char)0x1415;

                            return noModifier(currChar);
                    }

                    return noModifier(currChar);

                case 'P':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\\':
                            // Example: 's', 'P', '\\' gives 0x150c. 'P' handles no other second
                            // key, so 'P', '.' returns '.' unchanged.
                            if (PrevPrevKey == 's') return (char)0x150c;

                            return noModifier(currChar);
                    }

                    return noModifier(currChar);

                case 'Q':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\\':
                            // Example: 's', 'Q', '\\' gives 0x150a. Any other earlier key, or any
                            // other second key apart from the pass-through ones, returns (char)0.
                            if (PrevPrevKey == 's') return (char)0x150a;

                            return noModifier(currChar);
                    }

                    return noModifier(currChar);

                case 'S':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // 'S', '.' gives 0x1525 and 'S', '/' gives 0x165a, whatever came
                            // before. 'S' also serves as an earlier key in many lists.
                            return (char)0x1525;

                        case '/':
                            return (char)0x165a;
                    }

                    return noModifier(currChar);

                case 'T':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\\':
                            // Example: 's', 'T', '\\' gives 0x150d. With 'C', 'P', 'Q' and 'w' as
                            // the modifier, the same earlier 's' gives 0x150f, 0x150c, 0x150a and
                            // 0x150b.
                            if (PrevPrevKey == 's') return (char)0x150d;

                            return noModifier(currChar);

                        // '`' after 'T' gives 0x14a2 regardless of the earlier key.
                        case '`':
                            return (char)0x14a2;
                    }

                    return noModifier(currChar);

                case 'U':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // 'U', '.' gives 0x1596 regardless of the earlier key. Lowercase 'u'
                            // followed by '.' first checks for an earlier 'C'.
                            return (char)0x1596;
                    }

                    return noModifier(currChar);

                case 'X':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        // '+' appears as a second key only here and in the lowercase cases. After
                        // 'X' it gives 0x166d.
                        case '+':
                            return (char)0x166d;
                    }

                    return noModifier(currChar);

                case 'Z':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '/':
                            // 'Z', '/' gives 0x1647 and 'z', '/' gives 0x1646. Neither reads
                            // PrevPrevKey.
                            return (char)0x1647;
                    }

                    return noModifier(currChar);

                case '[':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // '[', '.' gives 0x156a. '[' is also tested as an earlier key in the
                            // "A.", "I.", "O.", "a.", "e.", "i." and "o." lists.
                            return (char)0x156a;
                    }

                    return noModifier(currChar);

                case 'a':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\'':
                            if (PrevPrevKey == 'h') return (char)0x1579;

                            return noModifier(currChar);

                        // "a+" gives 0x1425 after 'd' and 0x141f for any other earlier key.
                        case '+':
                            // Example: 'd', 'a', '+' gives 0x1425. 'g', 'a', '+', or 'a', '+' with
                            // PrevPrevKey at (char)0, gives 0x141f.
                            if (PrevPrevKey == 'd') return (char)0x1425;

                            return (char)0x141f;

                        // This list also accepts '$', '{' and '}' as earlier keys, which the
                        // uppercase vowel lists mostly lack. An unlisted earlier key gives 0x140a.
                        case '.':
                            if (PrevPrevKey == '#') return (char)0x15a4;
                            if (PrevPrevKey == '$') return (char)0x1589;
                            if (PrevPrevKey == 'C') return (char)0x1666;
                            if (PrevPrevKey == 'K') return (char)0x147e;
                            if (PrevPrevKey == 'L') return (char)0x14e6;
                            if (PrevPrevKey == 'M') return (char)0x14b6;
                            if (PrevPrevKey == 'N') return (char)0x14cb;
                            if (PrevPrevKey == 'P') return (char)0x1444;
                            if (PrevPrevKey == 'S') return (char)0x1515;
                            if (PrevPrevKey == 'T') return (char)0x146a;
                            if (PrevPrevKey == 'U') return (char)0x1675;
                            if (PrevPrevKey == 'W') return (char)0x149c;
                            if (PrevPrevKey == 'X') return (char)0x1521;
                            if (PrevPrevKey == 'Y') return (char)0x1539;
                            if (PrevPrevKey == '[') return (char)0x1566;
                            if (PrevPrevKey == 'd') return (char)0x1461;
                            if (PrevPrevKey == 'f') return (char)0x1559;
                            if (PrevPrevKey == 'k') return (char)0x1472;
                            if (PrevPrevKey == 'l') return (char)0x14da;
                            if (PrevPrevKey == 'm') return (char)0x14aa;
                            if (PrevPrevKey == 'n') return (char)0x14c7;
                            if (PrevPrevKey == 'p') return (char)0x1438;
                            if (PrevPrevKey == 'q') return (char)0x1583;
                            if (PrevPrevKey == 'r') return (char)0x154b;
                            if (PrevPrevKey == 's') return (char)0x14f4;
                            if (PrevPrevKey == 't') return (char)0x1455;
                            if (PrevPrevKey == 'u') return (char)0x1593;
                            if (PrevPrevKey == 'w') return (char)0x1417;
                            if (PrevPrevKey == 'x') return (char)0x1500;
                            if (PrevPrevKey == 'y') return (char)0x152d;
                            if (PrevPrevKey == '{') return (char)0x156e;
                            if (PrevPrevKey == '}') return (char)0x1573;

                            // Example: '}', 'a', '.' gives 0x1573 and '{', 'a', '.' gives 0x156e.
                            // 'b', 'a', '.' is not listed and gives 0x140a.
                            return (char)0x140a;

                        // "a/" has no default, so after an unlisted earlier key the '/' is typed
                        // as itself.
                        case '/':
                            // Example: 'V', 'a', '/' gives 0x1639. Neither 'd' nor 'h' is tested
                            // here, so 'd', 'a', '/' returns '/' through noModifier.
                            if (PrevPrevKey == 'G') return (char)0x15c9;
                            if (PrevPrevKey == 'H') return (char)0x15db;
                            if (PrevPrevKey == 'J') return (char)0x1621;
                            if (PrevPrevKey == 'K') return (char)0x1600;
                            if (PrevPrevKey == 'L') return (char)0x162d;
                            if (PrevPrevKey == 'Q') return (char)0x166c;
                            if (PrevPrevKey == 'R') return (char)0x1633;
                            if (PrevPrevKey == 'S') return (char)0x1659;
                            if (PrevPrevKey == 'T') return (char)0x15e7;
                            if (PrevPrevKey == 'V') return (char)0x1639;
                            if (PrevPrevKey == 'Z') return (char)0x164d;
                            if (PrevPrevKey == 'g') return (char)0x15f4;
                            if (PrevPrevKey == 'j') return (char)0x161b;
                            if (PrevPrevKey == 'k') return (char)0x15fa;
                            if (PrevPrevKey == 'l') return (char)0x1627;
                            if (PrevPrevKey == 'm') return (char)0x160d;
                            if (PrevPrevKey == 'n') return (char)0x1607;
                            if (PrevPrevKey == 'r') return (char)0x15cf;
                            if (PrevPrevKey == 's') return (char)0x1653;
                            if (PrevPrevKey == 't') return (char)0x15e1;
                            if (PrevPrevKey == 'v') return (char)0x163f;
                            if (PrevPrevKey == 'w') return (char)0x15d5;
                            if (PrevPrevKey == 'y') return (char)0x1613;
                            if (PrevPrevKey == 'z') return (char)0x1645;

                            return noModifier(currChar);

                        // ';' after a vowel key ('a', 'e', 'i', 'o') checks a short list of
                        // earlier keys and always yields a character. For example, the default for
                        // 'a' is 0x15b3.
                        case ';':
                           // Example: 'k', 'a', ';' gives 0x15bf. 'c' is tested only under 'a', so
                           // 'c', 'e', ';' gives the 'e' default 0x15b0.
                           if (PrevPrevKey == 'c') return (char)0x1490;
                           if (PrevPrevKey == 'k') return (char)0x15bf;
                           if (PrevPrevKey == 'n') return (char)0x15bb;
                           if (PrevPrevKey == 'w') return (char)0x15b7;

                           return (char)0x15b3;

                        case '=':
                            // Only lowercase 't' matches: 't', 'a', '=' gives 0x15ac, and 'T',
                            // 'a', '=' returns (char)0.
                            if (PrevPrevKey == 't') return (char)0x15ac;

                            return noModifier(currChar);

                        // '`' after a vowel is defined only for the earlier keys listed. Otherwise
                        // it maps to (char)0.
                        case '`':
                            // Example: 'S', 'a', '`' gives 0x159a and 'h', 'a', '`' gives 0x15c3.
                            if (PrevPrevKey == 'S') return (char)0x159a;
                            if (PrevPrevKey == 'h') return (char)0x15c3;

                            return noModifier(currChar);

                        case '|':
                            // Lowercase 'l', 'r' and 't' sit next to the uppercase keys in this
                            // list. 't', 'a', '|' gives 0x159e, while 'T', 'a', '|' gives 0x1462.
                            if (PrevPrevKey == 'C') return (char)0x149d;
                            if (PrevPrevKey == 'K') return (char)0x147f;
                            if (PrevPrevKey == 'L') return (char)0x14e7;
                            if (PrevPrevKey == 'M') return (char)0x14b7;
                            if (PrevPrevKey == 'N') return (char)0x14cc;
                            if (PrevPrevKey == 'P') return (char)0x1445;
                            if (PrevPrevKey == 'S') return (char)0x1501;
                            if (PrevPrevKey == 'T') return (char)0x1462;
                            if (PrevPrevKey == 'X') return (char)0x1522;
                            if (PrevPrevKey == 'Y') return (char)0x153a;
                            if (PrevPrevKey == 'l') return (char)0x154d;
                            if (PrevPrevKey == 'r') return (char)0x158d;
                            if (PrevPrevKey == 't') return (char)0x159e;
                            if (PrevPrevKey == 'w') return (char)0x1418;

                            return noModifier(currChar);

                        // '~' after a vowel works only after 'k'. Example: 'k', 'a', '~' gives
                        // 0x1488.
                        case '~':
                            if (PrevPrevKey == 'k') return (char)0x1488;

                            return noModifier(currChar);
                    }

                    // Keys that 'e' and 'i' handle but 'a' does not, such as '*', end here. So
                    // 'T', 'a', '*' returns (char)0.
                    return noModifier(currChar);

                case 'b':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // 'b', '.' gives 0x15af whatever came before. Any other second key
                            // after 'b' goes to noModifier.
                            return (char)0x15af;
                    }

                    return noModifier(currChar);

                case 'c':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // 'c', '.' gives 0x14a1 without reading PrevPrevKey. As an earlier
                            // key, 'c' still changes results in lists such as "e.", where 'c',
                            // 'e', '.' gives 0x1489.
                            return (char)0x14a1;
                    }

                    return noModifier(currChar);

                case 'd':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        // 'd' + '+' depends on 'm' having been typed before.
                        case '+':
                            // Example: 'm', 'd', '+' gives 0x1427. With any other earlier key, '+'
                            // reaches noModifier and becomes (char)0.
                            if (PrevPrevKey == 'm') return (char)0x1427;

                            return noModifier(currChar);
                    }

                    return noModifier(currChar);

                case 'e':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\'':
                            if (PrevPrevKey == 'h') return (char)0x1574;

                            return noModifier(currChar);

                        case '*':
                            // Example: 'T', 'e', '*' gives 0x155f. The same earlier 'T' gives
                            // 0x1561 with 'i' and 0x1563 with 'I'.
                            if (PrevPrevKey == 'T') return (char)0x155f;

                            return noModifier(currChar);

                        // "e." shares its earlier-key layout with "a.", "i." and "o.", and
                        // defaults to 0x1401.
                        case '.':
                            // '#' is not in the "e." list. '#', 'e', '.' gives the default 0x1401,
                            // while '#', 'a', '.' gives 0x15a4.
                            if (PrevPrevKey == '$') return (char)0x1586;
                            if (PrevPrevKey == 'C') return (char)0x1663;
                            if (PrevPrevKey == 'K') return (char)0x1474;
                            if (PrevPrevKey == 'L') return (char)0x14dc;
                            if (PrevPrevKey == 'M') return (char)0x14ac;
                            if (PrevPrevKey == 'N') return (char)0x14c9;
                            if (PrevPrevKey == 'P') return (char)0x143a;
                            if (PrevPrevKey == 'R') return (char)0x1543;
                            if (PrevPrevKey == 'S') return (char)0x1510;
                            if (PrevPrevKey == 'T') return (char)0x1467;
                            if (PrevPrevKey == 'W') return (char)0x1492;
                            if (PrevPrevKey == 'X') return (char)0x1517;
                            if (PrevPrevKey == 'Y') return (char)0x152f;
                            if (PrevPrevKey == '[') return (char)0x155e;
                            if (PrevPrevKey == 'c') return (char)0x1489;
                            if (PrevPrevKey == 'd') return (char)0x1457;
                            if (PrevPrevKey == 'f') return (char)0x1553;
                            if (PrevPrevKey == 'k') return (char)0x146b;
                            if (PrevPrevKey == 'l') return (char)0x14d3;
                            if (PrevPrevKey == 'm') return (char)0x14a3;
                            if (PrevPrevKey == 'n') return (char)0x14c0;
                            if (PrevPrevKey == 'p') return (char)0x142f;
                            if (PrevPrevKey == 'r') return (char)0x1542;
                            if (PrevPrevKey == 's') return (char)0x14ed;
                            if (PrevPrevKey == 't') return (char)0x144c;
                            if (PrevPrevKey == 'w') return (char)0x140c;
                            if (PrevPrevKey == 'x') return (char)0x14f6;
                            if (PrevPrevKey == 'y') return (char)0x1526;
                            if (PrevPrevKey == '}') return (char)0x1570;

                            // Example: 'w', 'e', '.' gives 0x140c. 'q' is tested under 'a', 'i'
                            // and 'o' but not here, so 'q', 'e', '.' gives this default.
                            return (char)0x1401;

                        // "e/" has no default, unlike "i/", which falls back to 0x1409.
                        case '/':
                            // Example: 'm', 'e', '/' gives 0x160a. 'b', 'e', '/' is not listed and
                            // returns '/' unchanged.
                            if (PrevPrevKey == 'G') return (char)0x15c6;
                            if (PrevPrevKey == 'H') return (char)0x15d8;
                            if (PrevPrevKey == 'J') return (char)0x161e;
                            if (PrevPrevKey == 'K') return (char)0x15fd;
                            if (PrevPrevKey == 'L') return (char)0x162a;
                            if (PrevPrevKey == 'Q') return (char)0x1669;
                            if (PrevPrevKey == 'R') return (char)0x1630;
                            if (PrevPrevKey == 'S') return (char)0x1656;
                            if (PrevPrevKey == 'T') return (char)0x15e4;
                            if (PrevPrevKey == 'V') return (char)0x1636;
                            if (PrevPrevKey == 'Z') return (char)0x164a;
                            if (PrevPrevKey == 'g') return (char)0x15f1;
                            if (PrevPrevKey == 'j') return (char)0x1617;
                            if (PrevPrevKey == 'k') return (char)0x15f7;
                            if (PrevPrevKey == 'l') return (char)0x1624;
                            if (PrevPrevKey == 'm') return (char)0x160a;
                            if (PrevPrevKey == 'n') return (char)0x1604;
                            if (PrevPrevKey == 'p') return (char)0x15ea;
                            if (PrevPrevKey == 'q') return (char)0x165d;
                            if (PrevPrevKey == 'r') return (char)0x15cc;
                            if (PrevPrevKey == 's') return (char)0x1650;
                            if (PrevPrevKey == 't') return (char)0x15de;
                            if (PrevPrevKey == 'v') return (char)0x163c;
                            if (PrevPrevKey == 'y') return (char)0x1610;
                            if (PrevPrevKey == 'w') return (char)0x15d2;
                            if (PrevPrevKey == 'z') return (char)0x1642;

                            return noModifier(currChar);

                        case ';':
                            // Example: 'n', 'e', ';' gives 0x15b8. Any other earlier key gives
                            // 0x15b0, so "e;" never passes ';' through.
                            if (PrevPrevKey == 'k') return (char)0x15bc;
                            if (PrevPrevKey == 'n') return (char)0x15b8;
                            if (PrevPrevKey == 'w') return (char)0x15b4;

                            return (char)0x15b0;

                        case '=':
                            if (PrevPrevKey == 't') return (char)0x15a7;

                            return noModifier(currChar);

                        case '`':
                            if (PrevPrevKey == 'S') return (char)0x1597;
                            if (PrevPrevKey == 'h') return (char)0x15c0;

                            return noModifier(currChar);

                        // The '|' list under 'e' includes lowercase 'l', 'r' and 't', which map to
                        // characters separate from their "e." results.
                        case '|':
                            // Example: 'l', 'e', '|' gives 0x1544, while 'l', 'e', '.' gives
                            // 0x14d3.
                            if (PrevPrevKey == 'C') return (char)0x1493;
                            if (PrevPrevKey == 'K') return (char)0x1475;
                            if (PrevPrevKey == 'L') return (char)0x14dd;
                            if (PrevPrevKey == 'M') return (char)0x14ad;
                            if (PrevPrevKey == 'N') return (char)0x14ca;
                            if (PrevPrevKey == 'P') return (char)0x143b;
                            if (PrevPrevKey == 'S') return (char)0x14f7;
                            if (PrevPrevKey == 'T') return (char)0x1458;
                            if (PrevPrevKey == 'X') return (char)0x1518;
                            if (PrevPrevKey == 'Y') return (char)0x1530;
                            if (PrevPrevKey == 'l') return (char)0x1544;
                            if (PrevPrevKey == 'r') return (char)0x158a;
                            if (PrevPrevKey == 't') return (char)0x159b;
                            if (PrevPrevKey == 'w') return (char)0x140d;

                            return noModifier(currChar);

                        case '~':
                            // Example: 'k', 'e', '~' gives 0x1485. '~' with any other earlier key
                            // returns (char)0.
                            if (PrevPrevKey == 'k') return (char)0x1485;

                            return noModifier(currChar);
                    }

                    return noModifier(currChar);

                case 'f':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // 'f', '.' gives 0x155d whatever came before. 'f' as an earlier key
                            // gives other values, such as 'f', 'e', '.' giving 0x1553.
                            return (char)0x155d;
                    }

                    return noModifier(currChar);

                case 'g':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '+':
                            // 'g', '+' gives 0x1420 whatever came before. Any other second key
                            // after 'g' goes to noModifier.
                            return (char)0x1420;
                    }

                    return noModifier(currChar);

                case 'h':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\'':
                            // 'h', apostrophe gives 0x157b directly. An apostrophe after 'A', 'I',
                            // 'O', 'a', 'e', 'i' or 'o' instead needs an earlier 'h'.
                            return (char)0x157b;

                        // 'h' + '+' distinguishes earlier 'b', 'r' and 't'. Any other earlier key
                        // gives (char)0.
                        case '+':
                            // Example: 'b', 'h', '+' gives 0x1421, 't', 'h', '+' gives 0x1422 and
                            // 'r', 'h', '+' gives 0x1423.
                            if (PrevPrevKey == 'b') return (char)0x1421;
                            if (PrevPrevKey == 'r') return (char)0x1423;
                            if (PrevPrevKey == 't') return (char)0x1422;

                            return noModifier(currChar);

                        // 'h' + '.' is defined only after 'm' or 'n', so "h." on its own lets '.'
                        // pass through unchanged.
                        case '.':
                            // Example: 'm', 'h', '.' gives 0x14bd and 'n', 'h', '.' gives 0x14d2.
                            if (PrevPrevKey == 'm') return (char)0x14bd;
                            if (PrevPrevKey == 'n') return (char)0x14d2;

                            return noModifier(currChar);

                        // 'h' + '/' ignores the earlier key.
                        case '/':
                            return (char)0x144b;
                    }

                    return noModifier(currChar);

                case 'i':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\'':
                            if (PrevPrevKey == 'h') return (char)0x1575;

                            return noModifier(currChar);

                        case '*':
                            if (PrevPrevKey == 'T') return (char)0x1561;

                            return noModifier(currChar);

                        // This list includes 'a' as an earlier key, so 'a', 'i', '.' gives 0x141c.
                        case '.':
                            if (PrevPrevKey == '#') return (char)0x15a0;
                            if (PrevPrevKey == '$') return (char)0x1587;
                            if (PrevPrevKey == 'C') return (char)0x1665;
                            if (PrevPrevKey == 'K') return (char)0x1476;
                            if (PrevPrevKey == 'L') return (char)0x14de;
                            if (PrevPrevKey == 'M') return (char)0x14ae;
                            if (PrevPrevKey == 'P') return (char)0x143c;
                            if (PrevPrevKey == 'S') return (char)0x1511;
                            if (PrevPrevKey == 'T') return (char)0x1468;
                            if (PrevPrevKey == 'U') return (char)0x1671;
                            if (PrevPrevKey == 'W') return (char)0x1494;
                            if (PrevPrevKey == 'Y') return (char)0x1531;
                            if (PrevPrevKey == '[') return (char)0x1560;
                            if (PrevPrevKey == 'a') return (char)0x141c;
                            if (PrevPrevKey == 'c') return (char)0x148b;
                            if (PrevPrevKey == 'd') return (char)0x1459;
                            if (PrevPrevKey == 'f') return (char)0x1555;
                            if (PrevPrevKey == 'k') return (char)0x146d;
                            if (PrevPrevKey == 'l') return (char)0x14d5;
                            if (PrevPrevKey == 'm') return (char)0x14a5;
                            if (PrevPrevKey == 'n') return (char)0x14c2;
                            if (PrevPrevKey == 'p') return (char)0x1431;
                            if (PrevPrevKey == 'q') return (char)0x157f;
                            if (PrevPrevKey == 'r') return (char)0x1546;
                            if (PrevPrevKey == 's') return (char)0x14ef;
                            if (PrevPrevKey == 't') return (char)0x144e;
                            if (PrevPrevKey == 'u') return (char)0x158f;
                            if (PrevPrevKey == 'w') return (char)0x140e;
                            if (PrevPrevKey == 'x') return (char)0x14f8;
                            if (PrevPrevKey == 'y') return (char)0x1528;
                            if (PrevPrevKey == '{') return (char)0x156c;

                            // Example: 't', 'i', '.' gives 0x144e. A key not in the list, such as
                            // 'b', gives 0x1403.
                            return (char)0x1403;

                        // "i/" tests both 'd' and 'h' as earlier keys, which "a/" does not.
                        case '/':
                            // 't' is not tested in this list. 't', 'i', '/' gives the default
                            // 0x1409, while 't', 'e', '/' gives 0x15de.
                            if (PrevPrevKey == 'G') return (char)0x15c8;
                            if (PrevPrevKey == 'H') return (char)0x15da;
                            if (PrevPrevKey == 'J') return (char)0x1620;
                            if (PrevPrevKey == 'K') return (char)0x15ff;
                            if (PrevPrevKey == 'L') return (char)0x162c;
                            if (PrevPrevKey == 'Q') return (char)0x166b;
                            if (PrevPrevKey == 'R') return (char)0x1632;
                            if (PrevPrevKey == 'S') return (char)0x1658;
                            if (PrevPrevKey == 'T') return (char)0x15e6;
                            if (PrevPrevKey == 'V') return (char)0x1638;
                            if (PrevPrevKey == 'Z') return (char)0x164c;
                            if (PrevPrevKey == 'd') return (char)0x1454;
                            if (PrevPrevKey == 'g') return (char)0x15f3;
                            if (PrevPrevKey == 'h') return (char)0x1437;
                            if (PrevPrevKey == 'j') return (char)0x1619;
                            if (PrevPrevKey == 'k') return (char)0x15f9;
                            if (PrevPrevKey == 'm') return (char)0x160c;
                            if (PrevPrevKey == 'l') return (char)0x1626;
                            if (PrevPrevKey == 'n') return (char)0x1606;
                            if (PrevPrevKey == 'p') return (char)0x15ec;
                            if (PrevPrevKey == 'q') return (char)0x165f;
                            if (PrevPrevKey == 'r') return (char)0x15ce;
                            if (PrevPrevKey == 's') return (char)0x1652;
                            if (PrevPrevKey == 'v') return (char)0x163e;
                            if (PrevPrevKey == 'w') return (char)0x15d4;
                            if (PrevPrevKey == 'y') return (char)0x1612;
                            if (PrevPrevKey == 'z') return (char)0x1644;

                            return (char)0x1409;

                        case ';':
                            // Example: 'w', 'i', ';' gives 0x15b5. Any other earlier key gives
                            // 0x15b1.
                            if (PrevPrevKey == 'k') return (char)0x15bd;
                            if (PrevPrevKey == 'n') return (char)0x15b9;
                            if (PrevPrevKey == 'w') return (char)0x15b5;

                            return (char)0x15b1;

                        case '=':
                            if (PrevPrevKey == 't') return (char)0x15a8;

                            return noModifier(currChar);

                        // '`' after 'i' accepts 'j' and 'y' as earlier keys in addition to 'S' and
                        // 'h'.
                        case '`':
                            // Example: 'j', 'i', '`' gives 0x161a and 'y', 'i', '`' gives 0x1541.
                            if (PrevPrevKey == 'S') return (char)0x1598;
                            if (PrevPrevKey == 'h') return (char)0x15c1;
                            if (PrevPrevKey == 'j') return (char)0x161a;
                            if (PrevPrevKey == 'y') return (char)0x1541;

                            return noModifier(currChar);

                        case '|':
                            // Example: 'r', 'i', '|' gives 0x158b. 'l' is not in this list, so
                            // 'l', 'i', '|' returns (char)0.
                            if (PrevPrevKey == 'C') return (char)0x1495;
                            if (PrevPrevKey == 'K') return (char)0x1477;
                            if (PrevPrevKey == 'L') return (char)0x14df;
                            if (PrevPrevKey == 'M') return (char)0x14af;
                            if (PrevPrevKey == 'P') return (char)0x143d;
                            if (PrevPrevKey == 'S') return (char)0x14f9;
                            if (PrevPrevKey == 'T') return (char)0x145a;
                            if (PrevPrevKey == 'Y') return (char)0x1532;
                            if (PrevPrevKey == 'r') return (char)0x158b;
                            if (PrevPrevKey == 't') return (char)0x159c;
                            if (PrevPrevKey == 'w') return (char)0x140f;
                            
                            return noModifier(currChar);

                        case '~':
                            if (PrevPrevKey == 'k') return (char)0x1486;

                            return noModifier(currChar);
                    }

                    return noModifier(currChar);

                case 'k':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        // 'k' + '.' picks 0x157d after 'h', 0x1509 after 's', and otherwise
                        // 0x1483.
                        case '.':
                            if (PrevPrevKey == 'h') return (char)0x157d;
                            if (PrevPrevKey == 's') return (char)0x1509;

                            // Example: 'a', 'k', '.' gives 0x1483, since only 'h' and 's' are
                            // tested.
                            return (char)0x1483;
                    }

                    return noModifier(currChar);

                case 'l':
                    // '\0' and (char)0 are the same value, so this clears PrevKey exactly as the
                    // other cases do.
                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // 'l', 'r' and 'm' map '.' and '|' directly. Only "l." and "r." look back
                        // for an earlier 'm'.
                        case '.':
                            // Example: 'm', 'l', '.' gives 0x14ec. Any other earlier key gives
                            // 0x14ea.
                            if (PrevPrevKey == 'm') return (char)0x14ec;

                            return (char)0x14ea;

                        case '|':
                            // 'l', '|' gives 0x14eb regardless of the earlier key.
                            return (char)0x14eb;
                    }

                    return noModifier(currChar);

                case 'm':
                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // '&' is a second key only after 'm', 's' and 'y'. Elsewhere it reaches
                        // noModifier and is typed as itself.
                        case '&':
                            // 'm', '&' gives 0x14be. When no modifier is pending, '&' reaches
                            // noModifier and is returned unchanged.
                            return (char)0x14be;

                        case '.':
                            return (char)0x14bb;

                        case '`':
                            // 'm', '`' gives 0x14bf whatever came before.
                            return (char)0x14bf;

                        case '|':
                            return (char)0x14bc;
                    }

                    return noModifier(currChar);

                case 'n':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        // 'n' + '.' looks back for a vowel key. Without one, the '.' is typed
                        // unchanged.
                        case '.':
                            // Example: 'a', 'n', '.' gives 0x142e and 'o', 'n', '.' gives 0x142d.
                            // Uppercase vowels are not tested.
                            if (PrevPrevKey == 'a') return (char)0x142e;
                            if (PrevPrevKey == 'e') return (char)0x142b;
                            if (PrevPrevKey == 'i') return (char)0x142c;
                            if (PrevPrevKey == 'o') return (char)0x142d;

                            return noModifier(currChar);
                    }

                    return noModifier(currChar);

                case 'o':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\'':
                            if (PrevPrevKey == 'h') return (char)0x1577;

                            return noModifier(currChar);

                        // "o." defaults to 0x1405 when the earlier key is not listed.
                        case '.':
                            // Example: '#', 'o', '.' gives 0x15a2. The same earlier '#' gives
                            // 0x15a4 with 'a' and 0x15a0 with 'i'.
                            if (PrevPrevKey == '#') return (char)0x15a2;
                            if (PrevPrevKey == '$') return (char)0x1588;
                            if (PrevPrevKey == 'C') return (char)0x1662;
                            if (PrevPrevKey == 'K') return (char)0x147a;
                            if (PrevPrevKey == 'L') return (char)0x14e2;
                            if (PrevPrevKey == 'M') return (char)0x14b2;
                            if (PrevPrevKey == 'P') return (char)0x1440;
                            if (PrevPrevKey == 'S') return (char)0x1513;
                            if (PrevPrevKey == 'T') return (char)0x1469;
                            if (PrevPrevKey == 'U') return (char)0x1673;
                            if (PrevPrevKey == 'W') return (char)0x1498;
                            if (PrevPrevKey == 'Y') return (char)0x1535;
                            if (PrevPrevKey == '[') return (char)0x1564;
                            if (PrevPrevKey == 'c') return (char)0x148d;
                            if (PrevPrevKey == 'd') return (char)0x145d;
                            if (PrevPrevKey == 'f') return (char)0x1557;
                            if (PrevPrevKey == 'k') return (char)0x146f;
                            if (PrevPrevKey == 'l') return (char)0x14d7;
                            if (PrevPrevKey == 'm') return (char)0x14a7;
                            if (PrevPrevKey == 'n') return (char)0x14c4;
                            if (PrevPrevKey == 'p') return (char)0x1433;
                            if (PrevPrevKey == 'q') return (char)0x1581;
                            if (PrevPrevKey == 'r') return (char)0x1548;
                            if (PrevPrevKey == 's') return (char)0x14f1;
                            if (PrevPrevKey == 't') return (char)0x1450;
                            if (PrevPrevKey == 'u') return (char)0x1591;
                            if (PrevPrevKey == 'w') return (char)0x1412;
                            if (PrevPrevKey == 'x') return (char)0x14fc;
                            if (PrevPrevKey == 'y') return (char)0x152a;
                            if (PrevPrevKey == '{') return (char)0x156d;
                            if (PrevPrevKey == '}') return (char)0x1572;

                            // Example: 'k', 'o', '.' gives 0x146f. 'b', 'o', '.' is not listed and
                            // gives 0x1405.
                            return (char)0x1405;

                        case '/':
                            // Example: 'j', 'o', '/' gives 0x1616. An unlisted earlier key returns
                            // '/' unchanged.
                            if (PrevPrevKey == 'G') return (char)0x15c5;
                            if (PrevPrevKey == 'H') return (char)0x15d7;
                            if (PrevPrevKey == 'J') return (char)0x161d;
                            if (PrevPrevKey == 'K') return (char)0x15fc;
                            if (PrevPrevKey == 'L') return (char)0x1629;
                            if (PrevPrevKey == 'Q') return (char)0x1668;
                            if (PrevPrevKey == 'R') return (char)0x162f;
                            if (PrevPrevKey == 'S') return (char)0x1655;
                            if (PrevPrevKey == 'T') return (char)0x15e3;
                            if (PrevPrevKey == 'V') return (char)0x1635;
                            if (PrevPrevKey == 'Z') return (char)0x1649;
                            if (PrevPrevKey == 'g') return (char)0x15f0;
                            if (PrevPrevKey == 'j') return (char)0x1616;
                            if (PrevPrevKey == 'k') return (char)0x15f6;
                            if (PrevPrevKey == 'l') return (char)0x1623;
                            if (PrevPrevKey == 'm') return (char)0x1609;
                            if (PrevPrevKey == 'n') return (char)0x1603;
                            if (PrevPrevKey == 'p') return (char)0x15e9;
                            if (PrevPrevKey == 'q') return (char)0x165c;
                            if (PrevPrevKey == 'r') return (char)0x15cb;
                            if (PrevPrevKey == 's') return (char)0x164f;
                            if (PrevPrevKey == 't') return (char)0x15dd;
                            if (PrevPrevKey == 'v') return (char)0x163b;
                            if (PrevPrevKey == 'y') return (char)0x160f;
                            if (PrevPrevKey == 'w') return (char)0x15d1;
                            if (PrevPrevKey == 'z') return (char)0x1641;

                            return noModifier(currChar);

                        case ';':
                            if (PrevPrevKey == 'k') return (char)0x15be;
                            if (PrevPrevKey == 'n') return (char)0x15ba;
                            if (PrevPrevKey == 'w') return (char)0x15b6;

                            return (char)0x15b2;

                        case '=':
                            if (PrevPrevKey == 't') return (char)0x15aa;

                            return noModifier(currChar);

                        case '`':
                            if (PrevPrevKey == 'S') return (char)0x1599;
                            if (PrevPrevKey == 'h') return (char)0x15c2;

                            return noModifier(currChar);

                        // 'L' is tested twice here, and only the first test can match.
                        case '|':
                            // Example: 'K', 'o', '|' gives 0x147b. 'C' is not in this list, so
                            // 'C', 'o', '|' returns (char)0.
                            if (PrevPrevKey == 'K') return (char)0x147b;
                            if (PrevPrevKey == 'L') return (char)0x14e3;
                            if (PrevPrevKey == 'L') return (char)0x14e3;
                            if (PrevPrevKey == 'M') return (char)0x14b3;
                            if (PrevPrevKey == 'P') return (char)0x1441;
                            if (PrevPrevKey == 'S') return (char)0x14fd;
                            if (PrevPrevKey == 'T') return (char)0x145e;
                            if (PrevPrevKey == 'Y') return (char)0x1536;
                            if (PrevPrevKey == 'r') return (char)0x158c;
                            if (PrevPrevKey == 't') return (char)0x159d;
                            if (PrevPrevKey == 'w') return (char)0x1413;
                            
                            return noModifier(currChar);

                        case '~':
                            if (PrevPrevKey == 'k') return (char)0x1487;

                            return noModifier(currChar);
                    }

                    return noModifier(currChar);

                case 'p':
                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // 'p' maps all four of its follow-up keys directly, without looking at the
                        // earlier key.
                        case '.':
                            return (char)0x1449;
                        // 'p', '+' gives 0x1429 without any earlier-key test. With 'd', 't' and
                        // 'v' as the modifier, '+' needs an earlier 'm' or 'd'.
                        case '+':
                            return (char)0x1429;
                        case '/':
                            return (char)0x15ee;
                        case '|':
                            return (char)0x144a;
                    }

                    return noModifier(currChar);

                case 'q':
                    PrevKey = '\0';

                    switch (currChar)
                    {
                        case '.':
                            // 'q', '.' gives 0x1585 whatever came before.
                            return (char)0x1585;
                    }

                    return noModifier(currChar);

                case 'r':
                    PrevKey = '\0';

                    switch (currChar)
                    {
                        case '+':
                            // 'r', '+' gives 0x1424 whatever came before.
                            return (char)0x1424;

                        case '.':
                            // Example: 'm', 'r', '.' gives 0x1552. Any other earlier key gives
                            // 0x1550.
                            if (PrevPrevKey == 'm') return (char)0x1552;

                            return (char)0x1550;

                        case '|':
                            return (char)0x1551;
                    }

                    return noModifier(currChar);

                case 's':
                    PrevKey = '\0';

                    switch (currChar)
                    {
                        case '&':
                            // 's', '&' gives 0x1506. '&' has no case under most modifiers and then
                            // passes through unchanged.
                            return (char)0x1506;

                        // 's' + '+' yields a character only after 'f' or 'h'.
                        case '+':
                            // Example: 'f', 's', '+' gives 0x166e and 'h', 's', '+' gives 0x1428.
                            // Any other earlier key returns (char)0.
                            if (PrevPrevKey == 'f') return (char)0x166e;
                            if (PrevPrevKey == 'h') return (char)0x1428;

                            return noModifier(currChar);

                        case '.':
                            return (char)0x1505;

                        case ';':
                            // 's', ';' gives 0x1508, so ';' is converted here instead of passing
                            // through noModifier.
                            return (char)0x1508;
                    }

                    return noModifier(currChar);

                case 't':
                    PrevKey = '\0';

                    switch (currChar)
                    {
                        case '.':
                            return (char)0x1466;

                        // 't' + '+' requires an earlier 'd'. The other follow-up keys after 't'
                        // ignore the earlier key.
                        case '+':
                            // Example: 'd', 't', '+' gives 0x142a. Any other earlier key returns
                            // (char)0.
                            if (PrevPrevKey == 'd') return (char)0x142a;

                            return noModifier(currChar);

                        case '=':
                            // 't', '=' gives 0x15ae whatever came before. After a vowel modifier,
                            // '=' instead looks for an earlier 't'.
                            return (char)0x15ae;

                        case '|':
                            return (char)0x159f;
                    }

                    return noModifier(currChar);

                case 'u':
                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // "u." gives 0x1661 after 'C' and otherwise 0x1595.
                        case '.':
                            // Example: 'C', 'u', '.' gives 0x1661. Any other earlier key gives
                            // 0x1595.
                            if (PrevPrevKey == 'C') return (char)0x1661;

                            return (char)0x1595;

                        // "u/" has no default, so after an unlisted earlier key the '/' is typed
                        // unchanged.
                        case '/':
                            // Example: 'Q', 'u', '/' gives 0x1667.
                            if (PrevPrevKey == 'G') return (char)0x15c4;
                            if (PrevPrevKey == 'H') return (char)0x15d6;
                            if (PrevPrevKey == 'J') return (char)0x161c;
                            if (PrevPrevKey == 'K') return (char)0x15fb;
                            if (PrevPrevKey == 'L') return (char)0x1628;
                            if (PrevPrevKey == 'Q') return (char)0x1667;
                            if (PrevPrevKey == 'R') return (char)0x162e;
                            if (PrevPrevKey == 'S') return (char)0x1654;
                            if (PrevPrevKey == 'T') return (char)0x15e2;
                            if (PrevPrevKey == 'V') return (char)0x1634;
                            if (PrevPrevKey == 'Z') return (char)0x1648;
                            if (PrevPrevKey == 'g') return (char)0x15ef;
                            if (PrevPrevKey == 'j') return (char)0x1614;
                            if (PrevPrevKey == 'k') return (char)0x15f5;
                            if (PrevPrevKey == 'l') return (char)0x1622;
                            if (PrevPrevKey == 'm') return (char)0x1608;
                            if (PrevPrevKey == 'n') return (char)0x1602;
                            if (PrevPrevKey == 'p') return (char)0x15e8;
                            if (PrevPrevKey == 'q') return (char)0x165b;
                            if (PrevPrevKey == 'r') return (char)0x15ca;
                            if (PrevPrevKey == 's') return (char)0x164e;
                            if (PrevPrevKey == 't') return (char)0x15dc;
                            if (PrevPrevKey == 'v') return (char)0x163a;
                            if (PrevPrevKey == 'w') return (char)0x15d0;
                            if (PrevPrevKey == 'y') return (char)0x160e;
                            if (PrevPrevKey == 'z') return (char)0x1640;

                            return noModifier(currChar);

                        case '`':
                            // Only an earlier 'j' gives a result: 'j', 'u', '`' gives 0x1615, and
                            // any other earlier key returns (char)0.
                            if (PrevPrevKey == 'j') return (char)0x1615;

                            return noModifier(currChar);
                    }

                    return noModifier(currChar);

                case 'v':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        // 'v' + '+' requires an earlier 'd'.
                        case '+':
                            // Example: 'd', 'v', '+' gives 0x1426.
                            if (PrevPrevKey == 'd') return (char)0x1426;

                            return noModifier(currChar);
                    }

                    return noModifier(currChar);

                case 'w':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '\\':
                            // Example: 's', 'w', '\\' gives 0x150b. Any other earlier key returns
                            // (char)0.
                            if (PrevPrevKey == 's') return (char)0x150b;

                            return noModifier(currChar);

                        // 'w' + '=' gives 0x141d regardless of the earlier key.
                        case '=':
                            return (char)0x141d;
                    }

                    return noModifier(currChar);

                case 'x':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '.':
                            // 'x', '.' gives 0x1507 whatever came before.
                            return (char)0x1507;
                    }

                    return noModifier(currChar);

                case 'y':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        // 'y' maps '.', '&' and '|' directly.
                        case '.':
                            return (char)0x153e;

                        case '&':
                            // 'y', '&' gives 0x153f whatever came before.
                            return (char)0x153f;

                        case '|':
                            return (char)0x1540;
                    }

                    return noModifier(currChar);

                case 'z':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        case '/':
                            return (char)0x1646;
                    }

                    return noModifier(currChar);

                case '{':
                    PrevKey = (char)0;

                    switch (currChar)
                    {
                        // '{' followed by '.' gives 0x156f. Any other key after '{' goes to
                        // noModifier.
                        case '.':
                            return (char)0x156f;

                    }

                    // '{' is also tested as an earlier key in the "a.", "i." and "o." lists, but
                    // not in "e.".
                    return noModifier(currChar);
            }

            // Reached when PrevKey holds no modifier handled above, including (char)0 right after
            // a modifier has been used up.
            return noModifier(currChar);
        }

        /// <summary>
        /// Fallback for any key that forms no combination. Space, '&amp;', '.', '/' and ';' pass
        /// through unchanged, so they can still be typed after an unmatched modifier. Every other
        /// character yields (char)0.
        /// </summary>
        static char noModifier(char currChar)
        {
            // Inside a handled case this runs after PrevKey has been cleared, so the modifier is
            // used up even when the result is (char)0. From the final fallback in ProcessChar it
            // runs with PrevKey unchanged.
            switch (currChar)
            {
                case ' ':
                case '&':
                case '.':
                case '/':
                case ';':
                    // Example: noModifier(';') returns ';' and noModifier('/') returns '/'.
                    return currChar;
            }

            // Letters, digits, the apostrophe, '+', '=', '|', '\\', '`', '~' and '*' all end here,
            // because none of them is in the pass-through set.
            return (char)0;
        }
    }
}
