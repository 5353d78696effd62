/*
 * Builds the XML request strings sent to the FOS form server. CreateGlobalParamsDictionary
 * supplies a blank set of global keys that callers fill in. GetFosString, GetMultiFosString and
 * GetFosStringForEpt each wrap those globals and a page-template request in a global element, then
 * append a form-list. GetParamsString turns a dictionary into a parameters element and is shared
 * by all three builders. The two multi-form builders emit one form per guid, numbered from 1, and
 * differ in how they look up per-form parameters: GetFosString uses the guid and GetMultiFosString
 * uses that position number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Dynamic;

namespace CLIP.eForm.Consent.Norravia.UI
{
  /// <summary>
  /// Has only static members and keeps no state, so each call stands on its own and the methods can
  /// be called in any order.
  /// </summary>
  public class Common
  {
    /// <summary>
    /// FOS 서버로 요청 보낼 때 사용하는 글로벌 변수들의 Dictionary를 생성하여 반환한다.
    /// </summary>
    /// <returns></returns>
    public static Dictionary<string, string> CreateGlobalParamsDictionary()
    {
      // Each key is added once, and Add throws ArgumentException on a repeated key, so any new
      // entry needs a name not already listed. All 40 values start as empty strings for the caller
      // to overwrite before GetParamsString writes them out.
      Dictionary<string, string> paramsDictionary = new Dictionary<string, string>();

      paramsDictionary.Add("UrlParam", string.Empty);
      paramsDictionary.Add("IO_device", string.Empty);
      paramsDictionary.Add("IO_ocr_cd", string.Empty);
      paramsDictionary.Add("IO_Pt_ID", string.Empty);
      paramsDictionary.Add("IO_sex_age_y_m", string.Empty);
      paramsDictionary.Add("IO_Pt_name", string.Empty);
      paramsDictionary.Add("IO_JuminNo", string.Empty);
      paramsDictionary.Add("IO_roomNo", string.Empty);
      paramsDictionary.Add("IO_ADdate", string.Empty);
      paramsDictionary.Add("IO_Dept", string.Empty);
      paramsDictionary.Add("IO_Dept2", string.Empty);
      paramsDictionary.Add("IO_formname", string.Empty);
      paramsDictionary.Add("IO_OPdept", string.Empty);
      paramsDictionary.Add("IO_OPdr", string.Empty);
      paramsDictionary.Add("IO_Dx", string.Empty);
      paramsDictionary.Add("IO_maindr", string.Empty);
      paramsDictionary.Add("IO_PT_birthday", string.Empty);
      paramsDictionary.Add("IO_Pt_tel", string.Empty);
      paramsDictionary.Add("IO_Pt_address", string.Empty);
      paramsDictionary.Add("IO_Insukind", string.Empty);
      paramsDictionary.Add("IO_print_comment", string.Empty);
      paramsDictionary.Add("IO_bp", string.Empty);
      paramsDictionary.Add("IO_dm", string.Empty);
      paramsDictionary.Add("IO_heart", string.Empty);
      paramsDictionary.Add("IO_kidney", string.Empty);
      paramsDictionary.Add("IO_respiration", string.Empty);
      paramsDictionary.Add("IO_hx", string.Empty);
      paramsDictionary.Add("IO_allergy", string.Empty);
      paramsDictionary.Add("IO_drug", string.Empty);
      paramsDictionary.Add("IO_smoking", string.Empty);
      paramsDictionary.Add("IO_idio", string.Empty);
      paramsDictionary.Add("IO_nacrotics", string.Empty);
      paramsDictionary.Add("IO_airway", string.Empty);
      paramsDictionary.Add("IO_hemorrhage", string.Empty);
      paramsDictionary.Add("IO_status_etc", string.Empty);
      paramsDictionary.Add("IO_signdate", string.Empty);
      paramsDictionary.Add("IO_signtime", string.Empty);
      paramsDictionary.Add("IO_printtime", string.Empty);
      paramsDictionary.Add("IO_INPUTNM", string.Empty);
      paramsDictionary.Add("IO_SIGNIMG", string.Empty);

      // A new dictionary is built on every call, so changes one caller makes don't reach another
      // caller's copy.
      return paramsDictionary;
    }

    /// <summary>
    /// FOS(FormServerObject)에서 사용하는 포맷 String을 생성하여 반환한다.
    /// </summary>
    /// <param name="guids">서식 guid리스트</param>
    /// <param name="formServiceUrl">서식이 존재하는 서버 url</param>
    /// <param name="fosGlobalParams">FOS에서 사용하는 글로벌 파라메터</param>
    /// <returns></returns>
    public static string GetFosString(List<string> guids, string formServiceUrl, Dictionary<string, string> fosGlobalParams, Dictionary<string, Dictionary<string, string>> fosFormParams)
    {
        // Writes the document in order: XML declaration, fos root, global block (parameters, then
        // page-template), then form-list. fosGlobalParams must be non-null because GetParamsString
        // enumerates its keys directly. fosFormParams may be null, or may lack a given guid, and
        // either case leaves that form's parameters element empty.
        StringBuilder sb = new StringBuilder();

        sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
        sb.Append("<fos version=\"1.0\">");

        //
        // global
        // 
        sb.Append("<global>");

        // global parameters
        sb.Append(GetParamsString(fosGlobalParams));

        // page template
        sb.Append(string.Format("<page-template path=\"{0}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", formServiceUrl));
        // The PD post-param carries a nested data document inside CDATA, so the server gets it as
        // text: a GET_LIST action with the defaultadapter adapter, sent to the same formServiceUrl
        // as every form below.
        sb.Append("<template-get-parameters>");
        sb.Append("<post-param key=\"OP\"><![CDATA[PAGE_TEMPLATE]]></post-param>");
        sb.Append("<post-param key=\"PD\"><![CDATA[<data>");
        sb.Append("<action>GET_LIST</action>");
        sb.Append("<params>");
        sb.Append("<param name='adaptername'>defaultadapter</param>");
        sb.Append("</params>");
        sb.Append("</data>]]></post-param>");
        sb.Append("</template-get-parameters>");
        sb.Append("</page-template>");

        sb.Append("</global>");
        
        //
        // form-list
        //
        sb.Append("<form-list>");

        // form
        int sequence = 1;
        // Each guid becomes one form, and open-sequence counts from 1 in list order, so guids [x,
        // y] give forms 1 and 2. An empty list produces an empty form-list. A repeated guid
        // produces two forms that read the same parameter set.
        foreach (var guid in guids)
        {
          sb.Append(string.Format("<form name=\"noname\" open-sequence=\"{0}\" path=\"{1}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", sequence, formServiceUrl));

          sb.Append("<parameters>");
          // form parameters
          if (fosFormParams != null)
          {
            // Per-form parameters are matched by the guid string itself. Each one is written with
            // a name attribute and its value in CDATA, unlike the key attribute GetParamsString
            // uses for globals.
            if (fosFormParams.ContainsKey(guid))
            {
              Dictionary<string, string> formParams = fosFormParams[guid];

              foreach (string key in formParams.Keys)
              {
                sb.Append(string.Format("<param name='{0}'><![CDATA[{1}]]></param>", key, formParams[key]));
              }
            }
          }
          sb.Append("</parameters>");

          sb.Append("<form-get-parameters>");
          // Each form is requested with OP VIEWER_FORM and a GET action of type guid, naming the
          // guid to load.
          sb.Append("<post-param key=\"OP\"><![CDATA[VIEWER_FORM]]></post-param>");
          sb.Append("<post-param key=\"PD\"><![CDATA[<data>");
          sb.Append("<action>GET</action>");
          sb.Append("<params>");
          sb.Append("<param name='adaptername'>defaultadapter</param>");
          sb.Append("<param name='type'>guid</param>");
          sb.Append(string.Format("<param name='guid'>{0}</param>", guid));
          sb.Append("<param name='version'>-1</param>");
          sb.Append("</params>");
          sb.Append("</data>]]></post-param>");
          sb.Append("</form-get-parameters>");
          sb.Append("</form>");

          // The counter moves only after a form is fully written, so the next form's open-sequence
          // and nothing else sees the new value.
          ++sequence;
        }

        sb.Append("</form-list>");
        sb.Append(" </fos>");

        return sb.ToString();
    }

    /// <summary>
    /// Same layout as GetFosString with two differences: a null fosGlobalParams is allowed, and
    /// per-form parameters are looked up by the form's position instead of its guid.
    /// </summary>
    public static string GetMultiFosString(string[] guids, string formServiceUrl, Dictionary<string, string> fosGlobalParams, Dictionary<string, Dictionary<string, string>> fosFormParams)
    {
        StringBuilder sb = new StringBuilder();

        sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
        sb.Append("<fos version=\"1.0\">");


        //
        // global
        // 
        sb.Append("<global>");

        // GetParamsString already writes its own parameters element. A null global dictionary
        // leaves only an empty pair.
        // global parameters
        if (fosGlobalParams != null)
        {
            sb.Append(GetParamsString(fosGlobalParams));
        }
        else
        {
            sb.Append("<parameters>");
            sb.Append("</parameters>");
        }

        // page template
        sb.Append(string.Format("<page-template path=\"{0}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", formServiceUrl));
        sb.Append("<template-get-parameters>");
        sb.Append("<post-param key=\"OP\"><![CDATA[PAGE_TEMPLATE]]></post-param>");
        sb.Append("<post-param key=\"PD\"><![CDATA[<data>");
        sb.Append("<action>GET_LIST</action>");
        sb.Append("<params>");
        sb.Append("<param name='adaptername'>defaultadapter</param>");
        sb.Append("</params>");
        sb.Append("</data>]]></post-param>");
        sb.Append("</template-get-parameters>");
        sb.Append("</page-template>");

        sb.Append("</global>");

        //
        // form-list
        //
        sb.Append("<form-list>");

        // form
        int sequence = 1;
        foreach (var guid in guids)
        {
            sb.Append(string.Format("<form name=\"noname\" open-sequence=\"{0}\" path=\"{1}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", sequence, formServiceUrl));

            sb.Append("<parameters>");
            // form parameters
            if (fosFormParams != null)
            {
                // The lookup key is the 1-based sequence as a string. For example, the third guid
                // reads fosFormParams["3"] whatever that guid is, so the caller must key this
                // dictionary by position. Values here use the key attribute, as GetParamsString
                // does.
                if (fosFormParams.ContainsKey(sequence.ToString()))
                {
                    Dictionary<string, string> formParams = fosFormParams[sequence.ToString()];

                    foreach (string key in formParams.Keys)
                    {
                        sb.Append(string.Format("<param key='{0}'><![CDATA[{1}]]></param>", key, formParams[key]));
                    }
                }
            }
            sb.Append("</parameters>");

            sb.Append("<form-get-parameters>");
            sb.Append("<post-param key=\"OP\"><![CDATA[VIEWER_FORM]]></post-param>");
            sb.Append("<post-param key=\"PD\"><![CDATA[<data>");
            sb.Append("<action>GET</action>");
            sb.Append("<params>");
            sb.Append("<param name='adaptername'>defaultadapter</param>");
            sb.Append("<param name='type'>guid</param>");
            // The guid goes in as plain element text inside the PD CDATA, the same as in
            // GetFosString.
            sb.Append(string.Format("<param name='guid'>{0}</param>", guid));
            sb.Append("<param name='version'>-1</param>");
            sb.Append("</params>");
            sb.Append("</data>]]></post-param>");
            sb.Append("</form-get-parameters>");
            sb.Append("</form>");

            ++sequence;
        }

        sb.Append("</form-list>");
        sb.Append(" </fos>");

        return sb.ToString();
    }

    /// <summary>
    /// FOS(FormServerObject)에서 사용하는 포맷 String을 생성하여 반환한다. Epostview용
    /// </summary>
    /// <param name="actionParams">액션파라메터</param>
    /// <param name="formServiceUrl">서식이 존재하는 서버 url</param>
    /// <param name="fosGlobalParams">FOS에서 사용하는 글로벌 파라메터</param>
    /// <returns></returns>
    public static string GetFosStringForEpt(Dictionary<string, string> actionParams, string formServiceUrl, Dictionary<string, string> fosGlobalParams)
    {
      // Builds a single-form request that fetches data (OP VIEWER_DATA, action GET_DATA) instead
      // of loading a form by guid. Both fosGlobalParams and actionParams must be non-null, because
      // their keys are enumerated directly.
      StringBuilder sb = new StringBuilder();

      sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
      sb.Append("<fos version=\"1.0\">");

      //
      // global
      // 
      sb.Append("<global>");

      // global parameters
      sb.Append(GetParamsString(fosGlobalParams));

      // page template
      sb.Append(string.Format("<page-template path=\"{0}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", formServiceUrl));
      sb.Append("<template-get-parameters>");
      sb.Append("<post-param key=\"OP\"><![CDATA[PAGE_TEMPLATE]]></post-param>");
      sb.Append("<post-param key=\"PD\"><![CDATA[<data>");
      sb.Append("<action>GET_LIST</action>");
      sb.Append("<params>");
      sb.Append("<param name='adaptername'>defaultadapter</param>");
      sb.Append("</params>");
      sb.Append("</data>]]></post-param>");
      sb.Append("</template-get-parameters>");
      sb.Append("</page-template>");

      sb.Append("</global>");

      //
      // form-list
      //
      sb.Append("<form-list>");

      // form
      sb.Append(string.Format("<form name=\"noname\" open-sequence=\"1\" path=\"{0}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", formServiceUrl));
      // This form has no per-form parameters. Everything the server needs for the data request
      // goes into actionParams below.
      sb.Append("<parameters />");
      sb.Append("<form-get-parameters>");
      sb.Append("<post-param key=\"OP\"><![CDATA[VIEWER_DATA]]></post-param>");
      sb.Append("<post-param key=\"PD\"><![CDATA[<data>");
      sb.Append("<action>GET_DATA</action>");
      sb.Append("<params>");
      sb.Append("<param name='adaptername'>defaultadapter</param>");

      // action parameters
      foreach (string key in actionParams.Keys)
      {
        // Action parameters go inside the PD CDATA next to adaptername, as plain elements with a
        // name attribute and no CDATA of their own. An empty actionParams leaves adaptername as
        // the only param.
        sb.Append(string.Format("<param name='{0}'>{1}</param>", key, actionParams[key]));
      }

      sb.Append("</params>");
      sb.Append("</data>]]></post-param>");
      sb.Append("</form-get-parameters>");
      sb.Append("</form>");

      sb.Append("</form-list>");
      sb.Append("</fos>");

      return sb.ToString();
    }

    /// <summary>
    /// parameter string을 반환한다.
    /// </summary>
    /// <param name="fosParams"></param>
    /// <returns></returns>
    private static string GetParamsString(Dictionary<string, string> fosParams)
    {
      // Each entry becomes a param with a key attribute and its value in CDATA, in the
      // dictionary's enumeration order. An empty dictionary gives just an empty parameters pair.
      StringBuilder sb = new StringBuilder();

      sb.Append("<parameters>");

      foreach (string key in fosParams.Keys)
      {
        sb.AppendFormat("<param key=\"{0}\"><![CDATA[{1}]]></param>", key, fosParams[key]);
      }

      sb.Append("</parameters>");

      return sb.ToString();
    }
  }
}
