// Stand-in for the hospital's databases behind HospitalSvc and ConsentSvc: reads the seed file,
// answers the lookups from it and keeps every save in memory (new record ids, OCR tag counter).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using CLIP.eForm.Consent.UI.HospitalSvcRef;
using C = CLIP.eForm.Consent.UI.ConsentSvcRef;

namespace HospitalServer
{
    /// <summary>A consent document as the services keep it.</summary>
    public class ConsentRecord
    {
        public int Rid, FormRid, CretNo, PrintCnt;
        public string State, Inst, Pid, ClnDate, VisitType, DeptCd, Ward, RoomCd, OpRsrvNo, FormCd, FormXml, DataXml, OcrTag,
            CreateUserId, CreateUserName, ModifyUserId, ModifyUserName, MainDrId, UserDeptCd, PageCnt, DschDd,
            CertTarget, CertResult, DeleteReason;
        public DateTime Created, Modified;
        public List<C.ConsentImageVO> Images = new List<C.ConsentImageVO>();
    }

    public class Store
    {
        static readonly Dictionary<string, string> StateNames = new Dictionary<string, string> {
            { "TEMP", "임시" }, { "ELECTR_CMP", "확인" }, { "CERTIFY_CMP", "인증" }, { "PAPER_OUT", "출력" },
            { "VERBAL", "구두" }, { "UNFINISHED", "미작성" }, { "DELETE", "삭제" } };

        readonly object sync = new object();
        readonly XElement seed;
        readonly Dictionary<string, List<string>> favourites = new Dictionary<string, List<string>>();
        readonly List<string[]> printHistory = new List<string[]>();   // inst, pid, ocr tag, rid
        readonly Dictionary<string, int> ocrCounter = new Dictionary<string, int>();
        public readonly Dictionary<int, ConsentRecord> Records = new Dictionary<int, ConsentRecord>();
        int lastRid;

        public Store(string seedFile)
        {
            seed = XElement.Load(seedFile);
            // "T", "T-3", "T+1" in any attribute stand for today and days from today (yyyyMMdd).
            foreach (XAttribute a in seed.Descendants().Attributes())
            {
                Match m = Regex.Match(a.Value, @"^T([+-]\d+)?$");
                if (m.Success) a.Value = DateTime.Today.AddDays(m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : 0).ToString("yyyyMMdd");
            }
            foreach (XElement u in seed.Elements("user"))
                favourites[Attr(u, "userId")] = Attr(u, "favourites").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (XElement i in seed.Elements("institution"))
                ocrCounter[Attr(i, "instCd")] = int.Parse(Attr(i, "ocrNext"));
        }

        #region helpers
        static string Attr(XElement e, string name)
        {
            XAttribute a = e == null ? null : e.Attribute(name);
            return a == null ? "" : a.Value;
        }

        static bool Matches(string filter, string value)
        {
            return string.IsNullOrEmpty(filter) || filter == value;
        }

        /// <summary>Sets every string/int property of the contract from the first element holding an attribute of that name
        /// (a string with none is "", as an empty column reads).</summary>
        static T Fill<T>(T vo, params XElement[] sources)
        {
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                XElement src = sources.FirstOrDefault(s => s != null && s.Attribute(p.Name) != null);
                if (src == null && p.PropertyType == typeof(string) && p.GetValue(vo) == null) p.SetValue(vo, "");
                if (src == null) continue;
                if (p.PropertyType == typeof(string)) p.SetValue(vo, Attr(src, p.Name));
                else if (p.PropertyType == typeof(int)) p.SetValue(vo, int.Parse(Attr(src, p.Name)));
            }
            return vo;
        }

        /// <summary>Copies a contract to the same-named contract of the other service reference.</summary>
        static T Convert<T>(object vo)
        {
            var ms = new MemoryStream();
            new DataContractSerializer(vo.GetType()).WriteObject(ms, vo);
            ms.Position = 0;
            return (T)new DataContractSerializer(typeof(T)).ReadObject(ms);
        }

        /// <summary>yyyyMMdd from the date forms the UI sends (yyyyMMdd, yyyy-MM-dd, the culture's short date).</summary>
        public static string Day(string s)
        {
            DateTime d;
            if (string.IsNullOrEmpty(s)) return "";
            if (DateTime.TryParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                return d.ToString("yyyyMMdd");
            return s;
        }

        static string StateCode(string s)
        {
            s = (s ?? "").Trim();
            foreach (var kv in StateNames) if (kv.Value == s) return kv.Key;
            return s.ToUpper();
        }

        IEnumerable<XElement> OfInstitution(string element, string inst)
        {
            return seed.Elements(element).Where(e => string.IsNullOrEmpty(inst) || Attr(e, "inst") == "" || Attr(e, "inst") == inst);
        }

        XElement Institution(string inst) { return seed.Elements("institution").FirstOrDefault(e => Attr(e, "instCd") == inst); }
        XElement User(string id) { return seed.Elements("user").FirstOrDefault(e => Attr(e, "userId") == id); }
        XElement Dept(string cd) { return seed.Elements("dept").FirstOrDefault(e => Attr(e, "deptCd") == cd); }
        XElement Doctor(string id) { return seed.Elements("doctor").FirstOrDefault(e => Attr(e, "doctorId") == id); }
        XElement Patient(string pid) { return seed.Elements("patient").FirstOrDefault(e => Attr(e, "pid") == pid); }
        XElement Form(string formCd, string inst) { return OfInstitution("consentForm", inst).FirstOrDefault(e => Attr(e, "formCd") == formCd); }
        public XElement FormByGuid(string guid) { return seed.Elements("consentForm").FirstOrDefault(e => Attr(e, "formGuid") == guid); }

        static string SexAge(XElement p)
        {
            string birth = Attr(p, "birth");
            int age = DateTime.Today.Year - int.Parse(birth.Substring(0, 4));
            return Attr(p, "sex") + "/" + age;
        }

        bool HasConsent(string pid, int cretNo)
        {
            return Records.Values.Any(r => r.Pid == pid && r.CretNo == cretNo && r.State != "DELETE");
        }

        PatListVO PatList(XElement p, XElement v)
        {
            PatListVO vo = Fill(new PatListVO(), v, p);
            vo.hngNm = Attr(p, "patientName");
            vo.sa = SexAge(p);
            vo.doctorId = Attr(v, "mainDrId");
            vo.deptNm = Attr(Dept(Attr(v, "ordDeptCd")), "deptNm");
            vo.doctorNm = Attr(Doctor(Attr(v, "mainDrId")), "doctorNm");
            vo.oprsRvNo = Attr(v, "opRsrvNo");
            vo.instCd = Attr(p, "inst");
            vo.erOrdDeptNm = Attr(Dept(Attr(v, "erDeptCd")), "deptNm");
            vo.erMediSpclNm = Attr(Doctor(Attr(v, "erDrId")), "doctorNm");
            return vo;
        }

        IEnumerable<Tuple<XElement, XElement>> Visits(string inst)
        {
            return from p in OfInstitution("patient", inst) from v in p.Elements("visit") select Tuple.Create(p, v);
        }

        static bool Admitted(XElement v, string day)
        {
            return string.CompareOrdinal(Attr(v, "inDd"), day) <= 0 && (Attr(v, "dschDd") == "" || string.CompareOrdinal(Attr(v, "dschDd"), day) >= 0);
        }

        static bool MatchesPatient(XElement p, string text)
        {
            return string.IsNullOrEmpty(text) || Attr(p, "pid") == text || Attr(p, "patientName").Contains(text);
        }
        #endregion

        #region HospitalSvc
        public UserVO GetUserInfo(string userId, string instCd, string deptCd)
        {
            XElement u = User(userId);
            if (u == null || !Matches(instCd, Attr(u, "instCd"))) return null;
            UserVO vo = Fill(new UserVO(), u);
            XElement d = Dept(deptCd);
            if (d != null)
            {
                vo.userDeptCode = deptCd;
                vo.userDeptName = Attr(d, "deptNm");
                vo.deptEngAbbr = Attr(d, "deptAbbr");
            }
            return vo;
        }

        public ClnDateForDropdownVO[] GetTrmtDateList(string pid, string clnDate, string searchType, string deptCd, string instCd, string ordType)
        {
            string day = Day(clnDate);
            var list = new List<ClnDateForDropdownVO>();
            foreach (XElement v in Patient(pid) == null ? new XElement[0] : Patient(pid).Elements("visit"))
            {
                int cmp = string.CompareOrdinal(Attr(v, "inDd"), day);
                if (searchType == "=" ? cmp != 0 || !Matches(deptCd, Attr(v, "ordDeptCd")) : searchType == ">=" && cmp < 0) continue;
                string ot = Attr(v, "ordType");
                list.Add(new ClnDateForDropdownVO {
                    ClnDate = Attr(v, "inDd"), ClnFormatDate = DateTime.ParseExact(Attr(v, "inDd"), "yyyyMMdd", null).ToString("yyyy-MM-dd"),
                    VisitType = ot, VisitTypeName = ot == "I" ? "입원" : ot == "E" ? "응급" : "외래",
                    ClnDeptCode = Attr(v, "ordDeptCd"), ClnDeptName = Attr(Dept(Attr(v, "ordDeptCd")), "deptNm"), DeptCd = Attr(v, "ordDeptCd"),
                    CretNo = int.Parse(Attr(v, "cretNo")), orddrid = Attr(v, "mainDrId") });
            }
            return list.OrderByDescending(x => x.ClnDate).ToArray();
        }

        public PatListVO[] GetPatientList(string srchDd, string ordDeptCd, string doctorId, string pid, string patientState, string instCd,
            string wardCd, string userId, string myPatient, string jobKindCd, string drKind, string selectFlag, string srchYN)
        {
            string day = Day(srchDd);
            var result = new List<PatListVO>();
            lock (sync)
                foreach (var pv in Visits(instCd))
                {
                    XElement p = pv.Item1, v = pv.Item2;
                    string ot = Attr(v, "ordType");
                    bool hit;
                    switch (selectFlag)
                    {
                        case "I":
                            hit = ot == "I" && (patientState == "0" ? Attr(v, "inDd") == day : patientState == "1" ? Attr(v, "dschDd") == day : Admitted(v, day))
                                && (patientState != "C" || !HasConsent(Attr(p, "pid"), int.Parse(Attr(v, "cretNo"))))
                                && Matches(wardCd, Attr(v, "ward")) && (myPatient != "Y" || Attr(v, "mainDrId") == userId);
                            break;
                        case "O":
                            hit = ot == "O" && Attr(v, "inDd") == day && (patientState == "A" || patientState == "C" ? true : Attr(v, "state") == patientState)
                                && (patientState != "C" || !HasConsent(Attr(p, "pid"), int.Parse(Attr(v, "cretNo"))));
                            break;
                        case "OP":
                            hit = Attr(v, "opRsrvNo") != "" && Attr(v, "opDd") == day && (patientState == "A" || Attr(v, "opState") == patientState);
                            break;
                        default: // "SR": 외래 "0", 입원 "A", 응급 "1"; a patient number searches every date
                            hit = ot == (patientState == "A" ? "I" : patientState == "1" ? "E" : "O")
                                && (srchYN == "Y" && !string.IsNullOrEmpty(pid) || (ot == "I" ? Admitted(v, day) : Attr(v, "inDd") == day));
                            break;
                    }
                    if (hit && Matches(ordDeptCd, Attr(v, "ordDeptCd")) && Matches(doctorId, Attr(v, "mainDrId")) && MatchesPatient(p, pid))
                        result.Add(PatList(p, v));
                }
            return result.ToArray();
        }

        public PatListVO[] GetErPatList(string srchDd, string ordDeptCd, string doctorId, string pid, string patientState, string instCd)
        {
            string day = Day(srchDd);
            return Visits(instCd).Where(pv => Attr(pv.Item2, "ordType") == "E" && string.CompareOrdinal(Attr(pv.Item2, "inDd"), day) <= 0
                    && (patientState == "-" || patientState == "ALL" || Attr(pv.Item2, "state") == patientState)
                    && Matches(ordDeptCd, Attr(pv.Item2, "ordDeptCd")) && Matches(doctorId, Attr(pv.Item2, "mainDrId")) && MatchesPatient(pv.Item1, pid))
                .Select(pv => PatList(pv.Item1, pv.Item2)).ToArray();
        }

        public PatListVO[] GetPatientExListPC(string ordType, string toDd, string fromDd, string supportBaseCd, string supportDeptCd, string pid,
            string patientState, string mainDrYN, string mainDrId)
        {
            string a = Day(fromDd), b = Day(toDd);
            if (string.CompareOrdinal(a, b) > 0) { string t = a; a = b; b = t; }
            string[] rooms = (supportBaseCd ?? "").Split(',').Select(s => s.Trim().Trim('\'')).Where(s => s != "").ToArray();
            return Visits("").Where(pv => Attr(pv.Item2, "ordType") == ordType && Attr(pv.Item2, "supportDeptCd") == supportDeptCd
                    && (rooms.Length == 0 || rooms.Contains(Attr(pv.Item2, "baseCd")))
                    && string.CompareOrdinal(Attr(pv.Item2, "inDd"), a) >= 0 && string.CompareOrdinal(Attr(pv.Item2, "inDd"), b) <= 0
                    && Matches(patientState, Attr(pv.Item2, "state")) && MatchesPatient(pv.Item1, pid)
                    && (mainDrYN != "N" || string.IsNullOrEmpty(mainDrId) || Attr(Doctor(Attr(pv.Item2, "readDrId")), "doctorNm").Contains(mainDrId)))
                .Select(pv => PatList(pv.Item1, pv.Item2)).ToArray();
        }

        public DeptListVO[] GetDeptList(string ordType, string instCd)
        {
            // Each list leads with an "전체" row (empty code): the patient tabs take index 0 as no choice,
            // SetSupportDeptsForm puts its prompt in place of it.
            return new[] { Fill(new DeptListVO { deptNm = "전체" }) }.Concat(OfInstitution("dept", instCd).Where(d => Attr(d, "support") != "Y").Select(d => Fill(new DeptListVO(), d))).ToArray();
        }

        public DeptListVO[] GetWardList(string instCd)
        {
            return new[] { Fill(new DeptListVO { deptNm = "전체" }) }.Concat(OfInstitution("ward", instCd).Select(w => Fill(new DeptListVO(), w))).ToArray();
        }

        public DeptListVO[] GetSupportDeptList()
        {
            return new[] { Fill(new DeptListVO { deptNm = "전체" }) }.Concat(seed.Elements("dept").Where(d => Attr(d, "support") == "Y").Select(d => Fill(new DeptListVO(), d)).OrderBy(d => d.sort)).ToArray();
        }

        public InspectionVO[] GetInspectingRoomName(string deptCd)
        {
            XElement d = Dept(deptCd);
            return d == null ? new InspectionVO[0] : d.Elements("room").Select(r => Fill(new InspectionVO { supportDeptCd = deptCd }, r)).ToArray();
        }

        public SingleReturnData SetSupportUserData(string userId, string baseCd, string supportDeptCd, string supportBaseCd, string macAddr)
        {
            XElement u = User(userId);
            if (u == null) return new SingleReturnData { responseData = "" };
            lock (sync)
            {
                u.SetAttributeValue("supportDeptCd", supportDeptCd);
                u.SetAttributeValue("supportBaseCd", supportBaseCd);
            }
            return new SingleReturnData { responseData = supportDeptCd + "|" + supportBaseCd };
        }

        public DocListVO[] GetDoctorList(string srchDd, string ordDeptCd, string instCd)
        {
            return new[] { Fill(new DocListVO { doctorNm = "전체" }) }.Concat(OfInstitution("doctor", instCd).Where(d => Matches(ordDeptCd, Attr(d, "deptCd"))).Select(d => Fill(new DocListVO(), d))).ToArray();
        }

        XElement Visit(string pid, string inDd, int cretNo)
        {
            XElement p = Patient(pid);
            return p == null ? null : p.Elements("visit").FirstOrDefault(v => Attr(v, "cretNo") == cretNo.ToString() && Matches(Day(inDd), Attr(v, "inDd")));
        }

        public string checkPatientSafetyMessage(string type, string instCd, string pid, string orddd, int cretNo)
        {
            return Visit(pid, orddd, cretNo) == null ? "" : Attr(Patient(pid), "safetyMsg");
        }

        public PatInfoListVO[] GetSrchPatInfo(string srchcond, string pid, string hngnm, string rrgstno1, string rrgstno2, string instCd)
        {
            return OfInstitution("patient", instCd).Where(p => srchcond == "1" ? Attr(p, "pid") == pid
                    : srchcond == "2" ? Attr(p, "patientName").Contains(hngnm)
                    : Attr(p, "orgJuminNo").StartsWith(rrgstno1 + rrgstno2))
                .Select(p =>
                {
                    XElement last = p.Elements("visit").OrderBy(v => Attr(v, "inDd")).LastOrDefault();
                    string jumin = Attr(p, "orgJuminNo");
                    return new PatInfoListVO { pid = Attr(p, "pid"), hngnm = Attr(p, "patientName"), rrgstno1 = jumin.Substring(0, 6),
                        rrgstno2 = jumin.Substring(6, 1) + "******", age = SexAge(p), mpphontel = Attr(p, "telNum"), addr = Attr(p, "zipCdAddr"),
                        lastorddd = Attr(last, "inDd"), lastorddept = Attr(Dept(Attr(last, "ordDeptCd")), "deptNm"), lastinsukind = Attr(p, "insuKind") };
                }).ToArray();
        }

        public PatientVO[] GetPatientInfo(string pid, string inDd, string ordType, string ordDeptCd, string cretNo, string instCd, string opRsrvNo)
        {
            XElement p = Patient(pid);
            if (p == null || !Matches(instCd, Attr(p, "inst"))) return new PatientVO[0];
            // The visit named by cretNo, else the one on inDd, else the latest.
            XElement v = p.Elements("visit").FirstOrDefault(x => Attr(x, "cretNo") == cretNo)
                ?? p.Elements("visit").FirstOrDefault(x => Attr(x, "inDd") == Day(inDd) && Matches(ordType, Attr(x, "ordType")))
                ?? p.Elements("visit").OrderBy(x => Attr(x, "inDd")).Last();
            if (!string.IsNullOrEmpty(opRsrvNo))
                v = p.Elements("visit").FirstOrDefault(x => Attr(x, "opRsrvNo") == opRsrvNo) ?? v;
            PatientVO vo = Fill(new PatientVO(), v, p);
            XElement dept = Dept(Attr(v, "ordDeptCd"));
            vo.ordDeptNm = Attr(dept, "deptNm");
            vo.deptEngAbbr = Attr(dept, "deptAbbr");
            vo.instCd = Attr(p, "inst");
            vo.sa = SexAge(p);
            vo.mainDrName = Attr(Doctor(Attr(v, "mainDrId")), "doctorNm");
            vo.erDrNm = Attr(Doctor(Attr(v, "erDrId")), "doctorNm");
            vo.opDeptNm = Attr(Dept(Attr(v, "opDeptCd")), "deptNm");
            vo.opDrNm = Attr(Doctor(Attr(v, "opDrId")), "doctorNm");
            vo.gbn = Attr(v, "ordType");
            return new[] { vo };
        }

        public ConsentFormListVO[] GetConsentSetList(string userId, string instCd)
        {
            List<string> set;
            lock (sync)
                if (!favourites.TryGetValue(userId, out set)) return new ConsentFormListVO[0];
                else set = set.ToList();
            return set.Select(cd => Form(cd, instCd)).Where(f => f != null)
                .Select(f => Convert<ConsentFormListVO>(Fill(new C.ConsentFormListVO { consentMstRid = -1 }, f))).ToArray();
        }

        public SingleReturnData SetUserFormSetList(string userId, string formCd, string instCd, bool add)
        {
            lock (sync)
            {
                List<string> set;
                if (!favourites.TryGetValue(userId, out set)) favourites[userId] = set = new List<string>();
                bool changed = add ? Form(formCd, instCd) != null && !set.Contains(formCd) : set.Remove(formCd);
                if (changed && add) set.Add(formCd);
                return new SingleReturnData { responseData = changed ? "1" : "0" };
            }
        }

        public int checkOcrDup(string instCd, string ocrTag)
        {
            lock (sync) return printHistory.Count(h => h[0] == instCd && h[2] == ocrTag);
        }

        public SingleReturnData GetOcrTag(string instCd)
        {
            lock (sync)
            {
                if (!ocrCounter.ContainsKey(instCd)) return new SingleReturnData { responseData = "" };
                int n = ocrCounter[instCd]++;
                return new SingleReturnData { responseData = instCd + DateTime.Today.ToString("yyMMdd") + n.ToString("D5") };
            }
        }

        /// <summary>The user's signature as a PNG: the name drawn in the seed's pen colour.</summary>
        public UserSignImageVO GetSignImage(string userId, string instCd)
        {
            XElement u = User(userId);
            if (u == null || Attr(u, "sign") != "Y") return new UserSignImageVO();
            using (var bmp = new Bitmap(200, 80))
            using (Graphics g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 24, FontStyle.Italic))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(Attr(u, "userName"), font, Brushes.Navy, 10, 20);
                bmp.Save(ms, ImageFormat.Png);
                return new UserSignImageVO { SignImage = ms.ToArray() };
            }
        }

        public int checkPrintablePatient(string instCd, string pid, string orddd, string cretno)
        {
            int n;
            XElement v = int.TryParse(cretno, out n) ? Visit(pid, orddd, n) : null;
            return v != null && Attr(v, "printBlock") == "Y" ? 1 : 0;
        }

        public string InstSetting(string instCd, string key)
        {
            return Attr(Institution(instCd), key);
        }

        public string getPrintControlMsg(string instCd, string ordType)
        {
            XElement i = Institution(instCd);
            return i == null ? "" : i.Elements("printControl").Where(e => Attr(e, "ordType") == ordType).Select(e => Attr(e, "msg")).FirstOrDefault() ?? "";
        }

        public string FormSetting(string instCd, string formCd, string key)
        {
            return Attr(Form(formCd, instCd), key);
        }

        public int checkHardcd(string instCd, string hardcdno, string trgtcd)
        {
            XElement i = Institution(instCd);
            return i == null ? 0 : i.Elements("hardcd").Count(e => Attr(e, "no") == hardcdno && Attr(e, "target") == trgtcd);
        }

        public SingleReturnData GetBaseData(string instCd)
        {
            XElement i = Institution(instCd);
            return new SingleReturnData { responseData = i == null ? "" : string.Join(",", i.Elements("base").Select(b => Attr(b, "key") + "|" + Attr(b, "value"))) };
        }

        public SingleReturnData getEmrDataString(string flag, string instcd, string pid, string indd, string cretno, string formCd)
        {
            int n;
            XElement v = int.TryParse(cretno, out n) ? Visit(pid, indd, n) : null;
            return new SingleReturnData { responseData = Attr(v, "emr" + flag) };
        }
        #endregion

        #region ConsentSvc
        public C.CategoryForDropdownVO[] GetCategoryForDropdown(string id)
        {
            // An institution code gives its top categories, a category id gives its sub-categories.
            var list = Institution(id) != null ? seed.Elements("category").Where(c => Attr(c, "inst") == id && Attr(c, "parent") == "")
                                               : seed.Elements("category").Where(c => Attr(c, "parent") == id);
            return list.Select(c => Fill(new C.CategoryForDropdownVO(), c)).ToArray();
        }

        C.ConsentFormListVO ToVO(ConsentRecord r)
        {
            XElement f = Form(r.FormCd, r.Inst), p = Patient(r.Pid);
            XElement v = p == null ? null : p.Elements("visit").FirstOrDefault(x => Attr(x, "cretNo") == r.CretNo.ToString());
            C.ConsentFormListVO vo = Fill(new C.ConsentFormListVO(), f);
            vo.consentMstRid = r.Rid; vo.formRid = r.FormRid;
            vo.createUserId = r.CreateUserId; vo.createUserName = r.CreateUserName;
            vo.modifyUserId = r.ModifyUserId; vo.modifyUserName = r.ModifyUserName;
            vo.createDatetime = r.Created.ToString("yyyy-MM-dd HH:mm:ss");
            vo.ocrTag = r.OcrTag; vo.pid = r.Pid; vo.inDd = r.ClnDate; vo.ordType = r.VisitType; vo.ordDeptCd = r.DeptCd;
            vo.cretNo = r.CretNo; vo.opRsrvNo = r.OpRsrvNo; vo.patientName = Attr(p, "patientName");
            string name;
            vo.consentStateEng = r.State; vo.consentState = StateNames.TryGetValue(r.State, out name) ? name : r.State;
            vo.printCnt = r.PrintCnt > 0 ? r.PrintCnt : vo.printCnt;
            vo.opDiagNm = Attr(v, "opDiagNm"); vo.opNm = Attr(v, "opNm");
            return vo;
        }

        public C.ConsentFormListVO[] GetConsentList(string pid, string startDt, string endDt, string consentState, string instCd, string userId)
        {
            string a = Day(startDt), b = Day(endDt);
            lock (sync)
                return Records.Values.Where(r => r.State != "DELETE" && Matches(pid, r.Pid) && Matches(instCd, r.Inst)
                        && string.CompareOrdinal(r.Created.ToString("yyyyMMdd"), a) >= 0 && string.CompareOrdinal(r.Created.ToString("yyyyMMdd"), b) <= 0
                        && (consentState == "ALL" || (consentState ?? "").Contains("'" + r.State + "'"))
                        && (string.IsNullOrEmpty(userId) || r.CreateUserId == userId || (r.CreateUserName ?? "").Contains(userId) || (r.ModifyUserName ?? "").Contains(userId)))
                    .OrderByDescending(r => r.Rid).Select(ToVO).ToArray();
        }

        public C.ConsentFormListVO[] GetConsentBySearch(string categoryId, string keyWord, string instCd)
        {
            var pattern = new Regex("^" + Regex.Escape(keyWord ?? "").Replace("%", ".*") + "$");
            var subs = new HashSet<string>(seed.Elements("category").Where(c => Attr(c, "parent") == categoryId).Select(c => Attr(c, "CategoryId")));
            bool all = categoryId == "F" || categoryId == "EMA_" + instCd;
            return OfInstitution("consentForm", instCd).Where(f => (all || Attr(f, "category") == categoryId || subs.Contains(Attr(f, "category")))
                    && pattern.IsMatch(Attr(f, "formName")))
                .Select(f => Fill(new C.ConsentFormListVO { consentMstRid = -1 }, f)).ToArray();
        }

        public C.ConsentFormListVO GetConsentByFormcd(string formCd, string instCd)
        {
            XElement f = Form(formCd, instCd);
            return f == null ? null : Fill(new C.ConsentFormListVO { consentMstRid = -1 }, f);
        }

        public C.ConsentImageVO[] GetConsentImage(string consentMstRid)
        {
            ConsentRecord r;
            lock (sync)
                return Records.TryGetValue(int.Parse(consentMstRid), out r) ? r.Images.ToArray() : new C.ConsentImageVO[0];
        }

        /// <summary>Updates the record named by rid, or adds a new one; returns it.</summary>
        ConsentRecord Save(int rid, string state, string userId, string userName, string pid, string inst, string clnDate, string visitType,
            string deptCd, int cretNo, string formCd, int formRid, string formXml, string dataXml, string ocr)
        {
            ConsentRecord r;
            if (rid <= 0 || !Records.TryGetValue(rid, out r) || r.State == "DELETE")
            {
                r = new ConsentRecord { Rid = ++lastRid, Created = DateTime.Now, CreateUserId = userId, CreateUserName = userName };
                Records[r.Rid] = r;
            }
            r.State = state; r.ModifyUserId = userId; r.ModifyUserName = userName; r.Modified = DateTime.Now;
            r.Pid = pid; r.Inst = inst; r.ClnDate = Day(clnDate); r.VisitType = visitType; r.DeptCd = deptCd; r.CretNo = cretNo;
            r.FormCd = formCd; r.FormRid = formRid; r.OcrTag = ocr;
            if (formXml != null) r.FormXml = formXml;
            if (dataXml != null) r.DataXml = dataXml;
            return r;
        }

        public C.SingleReturnData SaveTempData(C.SaveTempDataRequestBody b)
        {
            lock (sync)
            {
                ConsentRecord r = Save(b.consentMstRid, string.IsNullOrEmpty(b.consentState) ? "TEMP" : b.consentState, b.userId, b.createUserName,
                    b.patientCode, b.hosType, b.clnDate, b.vistType, b.clnDeptCode, b.cretNo, b.formCd, b.formRid, b.formXml, b.dataXml, b.ocrCode);
                r.Ward = b.ward; r.RoomCd = b.roomCd; r.MainDrId = b.mainDrId; r.UserDeptCd = b.userDeptCd; r.PageCnt = b.pageCnt; r.OpRsrvNo = b.opRsrvNo;
                return new C.SingleReturnData { responseData = r.Rid.ToString() };
            }
        }

        public C.SingleReturnData SaveCompleteAll(C.SaveCompleteAllRequestBody b)
        {
            lock (sync)
            {
                ConsentRecord r = Save(b.consentMstRid, string.IsNullOrEmpty(b.consentState) ? "ELECTR_CMP" : b.consentState, b.userId, b.createUserName,
                    b.patientCode, b.hosType, b.clnDate, b.vistType, b.clnDeptCode, b.cretNo, b.formCd, b.formRid, b.formXml, b.dataXml, b.ocrCode);
                r.Ward = b.ward; r.RoomCd = b.roomCd; r.MainDrId = b.mainDrId; r.UserDeptCd = b.userDeptCd; r.PageCnt = b.pageCnt; r.OpRsrvNo = b.opRsrvNo;
                r.CertTarget = b.certTarget; r.CertResult = b.certResult; r.DschDd = b.dschDd;
                // imageFileJson: { "imageFile0" : "yyyyMM/dd/K_0.jpg", ... }, the paths the pages were uploaded under.
                r.Images = Regex.Matches(b.imageFileJson ?? "", "\"[^\"]*\"\\s*:\\s*\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value)
                    .Select(path => new C.ConsentImageVO { ImagePath = path.Contains("/") ? path.Substring(0, path.LastIndexOf('/')) : "",
                        ImageFilename = path.Substring(path.LastIndexOf('/') + 1) }).ToList();
                return new C.SingleReturnData { responseData = r.Rid.ToString() };
            }
        }

        public C.SingleReturnData SaveDelete(C.SaveDeleteRequestBody b)
        {
            lock (sync)
            {
                ConsentRecord r;
                if (!Records.TryGetValue(b.consentMstRid, out r) || r.State == "DELETE") return new C.SingleReturnData { responseData = "0" };
                r.State = "DELETE"; r.DeleteReason = b.reasonForUseN; r.ModifyUserId = b.userId; r.Modified = DateTime.Now;
                return new C.SingleReturnData { responseData = "1" };
            }
        }

        public int SavePrintOut(C.SavePrintOutRequestBody b)
        {
            lock (sync)
            {
                ConsentRecord r;
                // A reprint of a kept consent counts on it; a new form printed on paper becomes a PAPER_OUT record.
                if (b.consentMstRid <= 0 || !Records.TryGetValue(b.consentMstRid, out r) || r.State == "DELETE")
                    r = Save(-1, "PAPER_OUT", b.userId, b.createUserName, b.patientCode, b.hosType, b.clnDate, b.vistType, b.clnDeptCode,
                        b.cretno, b.formCd, b.formRid, b.formXml, b.dataXml, b.ocrCode);
                r.PrintCnt++;
                r.MainDrId = b.mainDrId; r.OpRsrvNo = b.opRsrvNo;
                printHistory.Add(new[] { b.hosType, b.patientCode, b.ocrCode, r.Rid.ToString() });
                return r.Rid;
            }
        }

        public C.SingleReturnData CheckConsentState(int rid, string state)
        {
            // "1": the kept record has moved on from the state the client holds (saved or deleted elsewhere).
            ConsentRecord r;
            lock (sync)
                return new C.SingleReturnData { responseData = rid > 0 && Records.TryGetValue(rid, out r) && r.State != StateCode(state) ? "1" : "0" };
        }

        public string getDualViewMode(string instCd, string ip)
        {
            XElement i = Institution(instCd);
            return i == null ? "N" : i.Elements("dualView").Where(e => Attr(e, "ip") == ip).Select(e => Attr(e, "mode")).FirstOrDefault() ?? Attr(i, "dualView");
        }

        public string updateCertifyComplete(string rids, string ocrTags, string instCd)
        {
            int done = 0;
            lock (sync)
                foreach (string s in rids.Split(','))
                {
                    ConsentRecord r;
                    if (Records.TryGetValue(int.Parse(s.Trim().Trim('\'')), out r) && r.State == "ELECTR_CMP" && ocrTags.Contains("'" + r.OcrTag + "'"))
                    {
                        r.State = "CERTIFY_CMP"; r.Modified = DateTime.Now; done++;
                    }
                }
            return done > 0 ? "Y" : "N";
        }

        public void updatePrintHistory(string pid, string ocrTag, string instCd)
        {
            lock (sync) printHistory.RemoveAll(h => h[1] == pid && h[2] == ocrTag && Matches(instCd, h[0]));
        }

        public string getLinkedAnstDocument(string instCd)
        {
            return OfInstitution("consentForm", instCd).Where(f => Attr(f, "anst") == "Y").Select(f => Attr(f, "formCd")).FirstOrDefault();
        }

        public C.ConsentVO[] GetConsentDateList(C.GetConsentDateListRequestBody b)
        {
            string a = Day(b.fromDd), z = Day(b.toDd);
            lock (sync)
                return Records.Values.Where(r => r.State != "DELETE" && (b.consentStates ?? "").Contains("'" + r.State + "'") && Matches(b.pid, r.Pid)
                        && string.CompareOrdinal(r.Modified.ToString("yyyyMMdd"), a) >= 0 && string.CompareOrdinal(r.Modified.ToString("yyyyMMdd"), z) <= 0
                        && Matches(b.ordDeptCd, r.DeptCd) && Matches(b.doctorId, r.MainDrId) && Matches(b.ordType, r.VisitType) && Matches(b.wardCd, r.Ward)
                        && (b.myPatient != "Y" || r.MainDrId == b.userId))
                    .OrderBy(r => r.Rid).Select((r, i) =>
                    {
                        C.ConsentFormListVO f = ToVO(r);
                        return new C.ConsentVO { idx = i + 1, pid = r.Pid, patientName = f.patientName, formId = r.FormRid, formCode = r.FormCd,
                            formName = f.formName, formPrntNm = f.formPrntNm, printCnt = f.printCnt, consentMstRid = r.Rid, consentState = f.consentState,
                            ocrTag = r.OcrTag, certPass = f.certUseYn == "Y" ? "Y" : "N", modifyUserId = r.ModifyUserId, modifyUserNm = r.ModifyUserName,
                            modifyDatetime = r.Modified.ToString("yyyy-MM-dd HH:mm"), createDatetime = f.createDatetime,
                            deptEngName = Attr(Dept(r.DeptCd), "deptAbbr"), clnDate = r.ClnDate, cretNo = r.CretNo, ordType = r.VisitType,
                            deptCd = r.DeptCd, mainDrId = r.MainDrId };
                    }).ToArray();
        }

        public C.SingleReturnData getSaveAllFlag(string flagCd, string userId)
        {
            return new C.SingleReturnData { responseData = Attr(User(userId), "saveAllFlag").Split(',').Contains(flagCd) ? "OK" : "NO" };
        }

        public C.SingleReturnData SaveAutoCompleteAll(string userId, string userName, string macAddr, string consentList)
        {
            // consentList: the chosen ConsentVOs as JSON, joined by "|%%|".
            int done = 0;
            lock (sync)
                foreach (Match m in Regex.Matches(consentList ?? "", "\"consentMstRid\"\\s*:\\s*\"?(\\d+)"))
                {
                    ConsentRecord r;
                    if (Records.TryGetValue(int.Parse(m.Groups[1].Value), out r) && r.State == "ELECTR_CMP")
                    {
                        r.State = "CERTIFY_CMP"; r.ModifyUserId = userId; r.ModifyUserName = userName; r.Modified = DateTime.Now; done++;
                    }
                }
            return new C.SingleReturnData { responseData = done.ToString() };
        }
        #endregion

        #region form server
        /// <summary>The engine form of a catalogue entry, or the form XML kept with a saved consent.</summary>
        public string FormXml(string guid, string rid)
        {
            ConsentRecord r;
            if (!string.IsNullOrEmpty(rid))
                lock (sync) return Records.TryGetValue(int.Parse(rid), out r) ? r.FormXml : null;
            XElement f = FormByGuid(guid);
            return f == null || f.Element("document") == null ? null : f.Element("document").ToString();
        }
        #endregion
    }
}
