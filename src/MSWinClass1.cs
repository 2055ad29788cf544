/*
 * Runs one licensing request against SOAP web services and returns a status string to the caller.
 * DllFunc checks its string arguments against length limits and takes the first as the mode. In
 * one mode it sends the second and third arguments to an MSadClient service. Otherwise it builds a
 * ReqInputParam from the other three arguments plus machine identifiers read through
 * SystemInfoProbe, and sends it to BKRegClient for registration or a license check. All literals
 * and numeric limits come from EmbeddedStringReader and EmbeddedDataReader by offset, and each
 * failing stage logs through SystemInfoProbe and returns its own result string instead of
 * throwing.
 */
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using EmbeddedResources;
using ServiceReference;
using ServiceReference1;

namespace MacMBoxExport
{
    public class MSWinClass1
    {
        /// <summary>
        /// Returns a string for every outcome, including validation misses and caught exceptions,
        /// so a caller tells outcomes apart only by comparing the returned text. The meaning of two
        /// and three depends on the mode in one, and four is read only outside the mode-675 branch.
        /// </summary>
        public async Task<string> DllFunc(string one, string two, string three, string four)
        {
            SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(636));
            // The default read here is the same string later tested to select registration, but
            // one overwrites it before any use, since a too-short one returns at once.
            string mode = EmbeddedStringReader.ReadString(667);
            // Both parameter objects are created up front so the hardware step below can fill
            // reqInputParam after the branch that sets its user fields.
            ReqInputParam reqInputParam = new ReqInputParam();
            ADInputParam adInputParam = new ADInputParam();
            try
            {
                // Each argument check needs a non-null string strictly longer than a limit read
                // from embedded data, so a length equal to the limit fails. The short-circuit &&
                // rejects null without throwing.
                if (one != null && one.Length > EmbeddedDataReader.ReadInt32(144))
                {
                    mode = one;
                }
                else
                {
                    return EmbeddedStringReader.ReadString(670);
                }
                // This mode uses the MSadClient service and returns from inside this branch
                // whenever that service gives a non-null reply.
                if (mode == EmbeddedStringReader.ReadString(675))
                {
                    if (two != null && two.Length > EmbeddedDataReader.ReadInt32(148))
                    {
                        adInputParam.Email1 = two;
                    }
                    else
                    {
                        return EmbeddedStringReader.ReadString(678);
                    }
                    if (three != null && three.Length > EmbeddedDataReader.ReadInt32(152))
                    {
                        adInputParam.Email2 = three;
                    }
                    else
                    {
                        return EmbeddedStringReader.ReadString(685);
                    }
                    // The binding name, namespace and security mode all come from embedded data,
                    // and the integer is cast to BasicHttpSecurityMode with no range check here.
                    BasicHttpBinding binding = new BasicHttpBinding
                    {
                        Name = EmbeddedStringReader.ReadString(692),
                        Security =
                        {
                            Mode = (BasicHttpSecurityMode)EmbeddedDataReader.ReadInt32(156)
                        },
                        Namespace = EmbeddedStringReader.ReadString(701)
                    };
                    EndpointAddress address = new EndpointAddress(EmbeddedStringReader.ReadString(82));
                    MSadClient msadClient = new MSadClient(binding, address);
                    GetTenResponse tenResponse;
                    try
                    {
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(800));
                        // A transport or fault exception from this call is handled by the catch
                        // below and becomes the string at 871, so the outer catch does not see it.
                        tenResponse = await msadClient.GetTenAsync(adInputParam);
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(821));
                    }
                    catch (Exception ex)
                    {
                        // Every catch uses this log format: the exception formatted through the
                        // template at 524, wrapped in the prefix at 565 and a suffix for the
                        // stage, here 838.
                        string msgErr = string.Format(EmbeddedStringReader.ReadString(524), ex);
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(565) + msgErr + EmbeddedStringReader.ReadString(838));
                        return EmbeddedStringReader.ReadString(871);
                    }
                    try
                    {
                        // A null reply leaves this branch and continues into the hardware probe
                        // and mode checks below, with the user fields of reqInputParam still
                        // unset.
                        if (tenResponse != null)
                        {
                            return tenResponse.response;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reading the reply is inside its own try, so a failure here returns 878,
                        // kept apart from a failed call at 869.
                        string msgErr = string.Format(EmbeddedStringReader.ReadString(524), ex);
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(565) + msgErr + EmbeddedStringReader.ReadString(838));
                        return EmbeddedStringReader.ReadString(878);
                    }
                }
                else
                {
                    // Registration and license check share this input: two, three and four become
                    // Email, LicKey and ProdName, each with its own limit and rejection string.
                    if (two != null && two.Length > EmbeddedDataReader.ReadInt32(168))
                    {
                        reqInputParam.Email = two;
                    }
                    else
                    {
                        return EmbeddedStringReader.ReadString(885);
                    }
                    if (three != null && three.Length > EmbeddedDataReader.ReadInt32(172))
                    {
                        reqInputParam.LicKey = three;
                    }
                    else
                    {
                        return EmbeddedStringReader.ReadString(890);
                    }
                    if (four != null && four.Length > EmbeddedDataReader.ReadInt32(176))
                    {
                        reqInputParam.ProdName = four;
                    }
                    else
                    {
                        return EmbeddedStringReader.ReadString(895);
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch covers the validation and MSadClient steps above, including binding
                // and client construction, which have no catch of their own.
                string msgErr = string.Format(EmbeddedStringReader.ReadString(524), ex);
                SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(565) + msgErr + EmbeddedStringReader.ReadString(900));
                return EmbeddedStringReader.ReadString(927);
            }
            try
            {
                string macUID = "";
                string boardID = "";
                // RunAndParseOutput fills both identifiers by ref and returns a status. Both
                // branches apply the same fallback, so the status only chooses which pair of
                // limits is read. Both identifiers start empty, so one left untouched has length 0
                // and is replaced whenever its limit is above zero.
                if (SystemInfoProbe.RunAndParseOutput(ref macUID, ref boardID) == EmbeddedDataReader.ReadInt32(180))
                {
                    if (macUID.Length < EmbeddedDataReader.ReadInt32(184))
                    {
                        macUID = EmbeddedStringReader.ReadString(932);
                    }
                    if (boardID.Length < EmbeddedDataReader.ReadInt32(188))
                    {
                        boardID = EmbeddedStringReader.ReadString(945);
                    }
                }
                else
                {
                    if (macUID.Length < EmbeddedDataReader.ReadInt32(192))
                    {
                        macUID = EmbeddedStringReader.ReadString(932);
                    }
                    if (boardID.Length < EmbeddedDataReader.ReadInt32(196))
                    {
                        boardID = EmbeddedStringReader.ReadString(945);
                    }
                }
                // HDSr carries the board identifier and MCSr the machine UID. IntFlag comes from
                // embedded data and Flag is always empty.
                reqInputParam.HDSr = boardID;
                reqInputParam.IntFlag = EmbeddedDataReader.ReadInt32(200);
                reqInputParam.Flag = "";
                reqInputParam.MCSr = macUID;
            }
            catch (Exception ex)
            {
                string msgErr = string.Format(EmbeddedStringReader.ReadString(524), ex);
                SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(565) + msgErr + EmbeddedStringReader.ReadString(958));
                return EmbeddedStringReader.ReadString(985);
            }
            // Mode strings are compared with ==, an ordinal comparison, so any difference in case
            // or spacing skips this branch and the next one and ends at the final return.
            if (mode == EmbeddedStringReader.ReadString(667))
            {
                try
                {
                    // The registration and check bindings use the same name, namespace and
                    // endpoint offsets and differ only in the offset their security mode is read
                    // from.
                    BasicHttpBinding regBinding = new BasicHttpBinding
                    {
                        Name = EmbeddedStringReader.ReadString(990),
                        Security =
                        {
                            Mode = (BasicHttpSecurityMode)EmbeddedDataReader.ReadInt32(208)
                        },
                        Namespace = EmbeddedStringReader.ReadString(1001)
                    };
                    EndpointAddress regAddress = new EndpointAddress(EmbeddedStringReader.ReadString(197));
                    BKRegClient client = new BKRegClient(regBinding, regAddress);
                    RegistrationResponse regResp;
                    try
                    {
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(1098));
                        regResp = await client.RegistrationAsync(reqInputParam);
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(1117));
                    }
                    catch (Exception ex)
                    {
                        string msgErr = string.Format(EmbeddedStringReader.ReadString(524), ex);
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(565) + msgErr + EmbeddedStringReader.ReadString(1132));
                        return EmbeddedStringReader.ReadString(1159);
                    }
                    // This default stands when a reply is present but not recognized. It matches
                    // the result of case 1, so a caller cannot tell those two apart.
                    string result = EmbeddedStringReader.ReadString(667);
                    if (regResp != null)
                    {
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(1164));
                        string response = regResp.response;
                        // A reply is decoded only when its length equals an embedded value. One
                        // character, at an embedded index, minus an embedded base then picks one
                        // of seven results. For example, a character two above the base gives case
                        // 2. Any other difference, including a negative one, matches no case and
                        // keeps the default.
                        if (response != null && response.Length == EmbeddedDataReader.ReadInt32(224))
                        {
                            switch (response[EmbeddedDataReader.ReadInt32(228)] - EmbeddedDataReader.ReadInt32(232))
                            {
                                case 0:
                                    result = EmbeddedStringReader.ReadString(1187);
                                    break;
                                case 1:
                                    result = EmbeddedStringReader.ReadString(667);
                                    break;
                                case 2:
                                    result = EmbeddedStringReader.ReadString(1190);
                                    break;
                                case 3:
                                    result = EmbeddedStringReader.ReadString(675);
                                    break;
                                case 4:
                                    result = EmbeddedStringReader.ReadString(1193);
                                    break;
                                case 5:
                                    result = EmbeddedStringReader.ReadString(1196);
                                    break;
                                case 6:
                                    result = EmbeddedStringReader.ReadString(1199);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // A null reply gets its own string, kept apart from a reply that is
                        // present but not recognized.
                        result = EmbeddedStringReader.ReadString(1202);
                    }
                    SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(1207));
                    return result;
                }
                catch (Exception ex)
                {
                    // This catch covers binding and client construction and the decoding of the
                    // reply; the awaited call has its own catch above.
                    string msgErr = string.Format(EmbeddedStringReader.ReadString(524), ex);
                    SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(565) + msgErr + EmbeddedStringReader.ReadString(1234));
                    return EmbeddedStringReader.ReadString(1261);
                }
            }
            // The license check sends the same reqInputParam as registration but maps its reply by
            // whole-string comparison instead of by decoding one character.
            if (mode == EmbeddedStringReader.ReadString(1190))
            {
                try
                {
                    BasicHttpBinding checkBinding = new BasicHttpBinding
                    {
                        Name = EmbeddedStringReader.ReadString(990),
                        Security =
                        {
                            Mode = (BasicHttpSecurityMode)EmbeddedDataReader.ReadInt32(240)
                        },
                        Namespace = EmbeddedStringReader.ReadString(1001)
                    };
                    EndpointAddress checkAddress = new EndpointAddress(EmbeddedStringReader.ReadString(197));
                    BKRegClient client = new BKRegClient(checkBinding, checkAddress);
                    CheckLicenseResponse checkResp;
                    try
                    {
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(1266));
                        checkResp = await client.CheckLicenseAsync(reqInputParam);
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(1285));
                    }
                    catch (Exception ex)
                    {
                        string msgErr = string.Format(EmbeddedStringReader.ReadString(524), ex);
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(565) + msgErr + EmbeddedStringReader.ReadString(1300));
                        return EmbeddedStringReader.ReadString(1327);
                    }
                    string result = EmbeddedStringReader.ReadString(667);
                    if (checkResp != null)
                    {
                        SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(1332));
                        string response = checkResp.response;
                        // Each of the four recognized replies is returned as the very string it
                        // matched. Any other non-null reply keeps the default read at 667.
                        if (response == EmbeddedStringReader.ReadString(1187))
                        {
                            result = EmbeddedStringReader.ReadString(1187);
                        }
                        else if (response == EmbeddedStringReader.ReadString(667))
                        {
                            result = EmbeddedStringReader.ReadString(667);
                        }
                        else if (response == EmbeddedStringReader.ReadString(1190))
                        {
                            result = EmbeddedStringReader.ReadString(1190);
                        }
                        else if (response == EmbeddedStringReader.ReadString(675))
                        {
                            result = EmbeddedStringReader.ReadString(675);
                        }
                    }
                    else
                    {
                        // A null check reply gets its own string, separate from the null-reply
                        // string used by registration.
                        result = EmbeddedStringReader.ReadString(1345);
                    }
                    SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(1207));
                    return result;
                }
                catch (Exception ex)
                {
                    string msgErr = string.Format(EmbeddedStringReader.ReadString(524), ex);
                    SystemInfoProbe.AppendLogLine(EmbeddedStringReader.ReadString(565) + msgErr + EmbeddedStringReader.ReadString(1350));
                    return EmbeddedStringReader.ReadString(1377);
                }
            }
            // Reached when mode matches neither of the strings tested above, for example an
            // unknown mode that still passed the length check.
            return EmbeddedStringReader.ReadString(1382);
        }
    }
}
