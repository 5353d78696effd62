/*
 * Builds the XML request strings, rooted at a fos element, that ask a form service for a page
 * template plus either stored forms by guid or live form data, and translates each FOSParameter
 * value into the parameter key name used for an institution code. CreateGlobalParamsDictionary
 * yields a dictionary holding every FOSParameter, which fits the global-parameter argument of the
 * builders. GetFosString, the two GetMultiFosString overloads and GetFosStringForEpt write that
 * dictionary through GetParamsString and name every parameter through GetFOSName. GetFOSName picks
 * one of three static name arrays by institution code and reads the entry at the enum value's
 * position, so each array must stay aligned with the enum's value order. A MAC address lookup sits
 * alongside as a separate helper.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// All members are static, so the three name arrays and isCompressed are shared by every caller
    /// in the process. isCompressed starts as false, and a value one caller sets through it is what
    /// every other caller then sees.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// FOS에서 사용하는 값
        /// 압축 여부
        /// </summary>
        public static bool isCompressed = false;

        #region Common 공용 함수들 매핑 - 031

        /// <summary>
        /// Parameter key names used when the institution code is exactly "031". GetFOSName indexes
        /// this array by the position of a FOSParameter value within Enum.GetValues, which orders
        /// values by their numeric value, so entry k must name the parameter whose enum value ranks
        /// k-th. Adding an enum member means inserting its name here at the matching position;
        /// otherwise every later key shifts by one, and a member ranked past the last entry makes
        /// GetFOSName throw IndexOutOfRangeException.
        /// </summary>
        static string[] m_FOSParamArr_031 = {
                                  "parCMDCFT_device"                             // 1.CT 종류                           (DMS.[CMDCFT].device)
                                , "parCMDCFT_1PrintIP"                           // 2.Printer Ip                        (DMS/CMDCFT-[1]PrintIp)
                                , "parCMDCHD_1PatientNo"                         // 3.환자번호                          (DMS.[CMDCHD]. 1PatientNo)
                                , "parCMDCHD_1SexAge"                            // 4.성별 나이                        (FUNCTION dbo.F_CM_CODE_NM (DMS.[CMDCHD].[1SexAge],'HP088'))
                                , "parCMDCHD_1PatientNm"                         // 5.환자성명                          (DMS.[CMDCHD]. 1PatientNm)
                                , "parCMDCHD_1SocialSecuNo"                      // 6.주민번호                          (RIGHT (DMS.[CMDCHD].[1SocialSecuNo] ,7) FUNCTION dbo.F_CM_DEC_B64_V1)
                                , "parNUR_Fast_HospitalroomNo"                   // 7.병동호실번호                    (DMS.[NURINFO_0|Fast] HospitalroomNo)
                                , "parCMDCHD_1VisitDt"                           // 8.입원일                          (DMS.[CMDCHD].[1VisitDt])
                                , "parCMDCHD_1DepartmentNm"                      // 9.주치의 진료과                  (DMS.[CMDCHD]. 1DepartmentNm)
                                , "parCMDCFT_1PrintNm"                           // 10.출력인 (인쇄시 본인확인 (출)본인 , (출력인)생부)  (DMS/CMDCFT-[1]PrintNm , [1]PrintRel :생부)
                                , "parCMDCBD_PopupV1_SurgeryDepartment"          // 11.수술 시행 과                   (DMS/CMDCBD_PopupV1 SurgeryDepartment)
                                , "parCMDCBD_PopupV1_SurgeryDoctor"              // 12.수술 시행 의사                  (DMS/CMDCBD_PopupV1  SurgeryDoctor)
                                , "parCMDCBD_PopupV1_DxNm"                       // 13 .진단명                         (FUNCTION  dbo.DelHTML(DMS/CMDCBD_PopupV1  DxNm)) 
                                , "parCMDCBD_DiseaseBox_bp"                      // 14.당질환 고혈압                  (DMS/CMDCBD_ DiseaseBox_bp)
                                , "parCMDCBD_DiseaseBox_dm"                      // 15.당질환 당뇨병                  (DMS/CMDCBD_ DiseaseBox_ dm)
                                , "parCMDCBD_DiseaseBox_1CardioVascular"         // 16,순환기                           (DMS/CMDCBD_ DiseaseBox_1CardioVascular)
                                , "parCMDCBD_DiseaseBox_3Metabolic"              // 17.소화기                           (DMS/CMDCBD_ DiseaseBox_3Metabolic)
                                , "parCMDCBD_DiseaseBox_2Respiratory"            // 18.호흡기                           (DMS/CMDCBD_ DiseaseBox_2Respiratory)
                                , "parCMDCBD_DiseaseBox_9History1"               // 19.당뇨 기타                       (DMS/CMDCBD_ DiseaseBox_9History1 )
                                , "parCMDCBD_DiseaseBox_4UnusualConstitution2"   // 20.신장 질환                       (DMS/CMDCBD_ DiseaseBox_4UnusualConstitution2)
                                , "parCMDCBD_DiseaseBox_6Medicine"               // 21.약물알러지                       (DMS/CMDCBD_ DiseaseBox_6Medicine))
                                , "parCMDCBD_DiseaseBox_8HabitSmoking"           // 22.흡연                             (DMS/CMDCBD_ DiseaseBox_8HabitSmoking)
                                , "parCMDCBD_DiseaseBox_4UnusualConstitution1"   // 23.특이체질                          (DMS/CMDCBD_ DiseaseBox_4UnusualConstitution1)  
                                , "parCMDCBD_DiseaseBox_9History2"               // 24. Hx History 기타출혈질환        (DMS/CMDCBD_ DiseaseBox_9History2)
                                , "parCMDCBD_DiseaseBox_7Airway"                 // 25. 기도(넥)                        (DMS/CMDCBD_ DiseaseBox_7Airway)
                                , "parCMDCBD_DiseaseBox_5Blood"                  // 26. 출혈(린)                        (DMS/CMDCBD_ DiseaseBox_5Blood)
                                , "parCMDCBD_status_etc"                         // 27. 치료중인 다권질환 및 진료     (DMS/CMDCBD_ status_etc)
                                , "parCMDCBD_signdate"                           // 28.마취 통증 검사일                (DMS.CMDCBD  signdate)
                                , "parCMDCBD_signtime"                           // 29.마취 통증 검사시간              (DMS.CMDCBD  signtime)
                                , "parCMDCFT_1PrintDt"                           // 30.출력일                           (DMS/CMDCFT-[1]PrintDt)
                                , "parCMDCBD_Doctor_Doctor1Nm"                   // 31.주치의 성명                     (DMS/CMDCBD_ Doctor Doctor1Nm)
                                , "parCMSGBD_ocr_cd"                             // 32 .ocr-cd                          (Fos md.ocr_cd )
                                , "parCMSGBD_INPUTNm"                            // 33 입력자 이름                       (Fos 입력자 이름(md.INPUTNm))
                                , "parCMSGBD_INPUTSignature"                     // 34 입력인                           (Fos 입력인 (md.INPUTSignature))
                                , "parCMDCHD_1DepartmentCd"                      // (ControlTable 표시과)
                                , "UrlParam"                                      // 없음 
                                , "parCMSGBD_PT_address"                         // D 환자 주소 (md.PT_address)
                                , "parCMSGBD_PT_tel"                             // (md.PT_tel)
                                , "parCMSGBD_Insukind"                           //  (md.Insukind)
                                , "parCMSGBD_PT_birthday"                        // (md.PT_birthday)
                                , "IO_print_comment"                             // 출력문구
                                , "parCMDCBD_PopupV1_OPNm"                       // (DMS.CMDCBD_PopupV1.OPNm)
                                , "parCMSGBD_INPUTTelNo"                         // 입력인전화번호
                                , "parDEFAULT_DUTINSTCD"                         // Default Instcd
                                , "parDEFAULT_POPUP_PATH"                        //Default Popup_Path
                                //// S: feedback & hemovas
                                , "parCMDCBD_PopupV1_SurgeryCommonDepartment"    // (목과 공통필요) (DMS.CMDCBD_PopupV1.SurgeryCommonDepartment)
                                , "parCMDCBD_Anst1DrNm"                          // (마취통증의학과 1 의사성명) (PMI.CMDCBD_Anst1.Anst1DrNm)
                                , "parCMDCBD_Anst1DeptNm"                        // (마취통증의학과 1 진료과명) (PMI.CMDCBD_Anst1.Anst1DeptNm )
                                , "parCMDCBD_Anst1CommonDeptNm"                  // (마취통증의학과 1 공통 진료과명) (PMI.CMDCBD_Anst1.Anst1CommonDeptNm)
                                , "parCMDCBD_Anst2DrNm"                          // (마취통증의학과 2 의사성명) (PMI.CMDCBD_Anst2.Anst1DrNm)
                                , "parCMDCBD_Anst2DeptNm"                        // (마취통증의학과 2 진료과명) (PMI.CMDCBD_Anst2.Anst2DeptNm)
                                , "parCMDCBD_Anst2CommonDeptNm"                  // (마취통증의학과 2 공통 진료과명) (PMI.CMDCBD_Anst2.Anst2CommonDeptNm)
                                , "parCMDCBD_Anst3DrNm"                          // (마취통증의학과 3 의사성명) (PMI.CMDCBD_Anst3.Anst3DrNm)
                                , "parCMDCBD_Anst3DeptNm"                        // (마취통증의학과 3 진료과명) (PMI.CMDCBD_Anst3.Anst3DeptNm)
                                , "parCMDCBD_Anst3CommonDeptNm"                  // (마취통증의학과 3 공통 진료과명) (PMI.CMDCBD_Anst3.Anst3CommonDeptNm)
                                //// E: feedback & hemovas
                                //// S: 201612
                                // - 2016.07.01
                                , "parCMSGBD_INPUTDeptcd"                        // (ControlTable 입력인 진료과)
                                , "parCMSGBD_Cretno"                            // (의료관리 면허번호)
                                , "parCMSGBD_ExplDrNm"                          // (설명의사 성명)
                                , "parCMSGBD_ExplDrSignature"                   // (설명의사 서명이미지)
                                , "parCMSGBD_ExplDrTelNo"                       // (설명의사 전화번호)
                                /////////////////////////////////////////////////////////////
                                // - 2016.07.04
                                , "parCMDCBD_OpRsrvNo"                          // (CMDCBD.OpRsrvNo - 수술순서번호 - 매칭)
                                , "parCMDCHD_1PatientNmFix"                     // 환자명 - 화면에수정된 것
                                , "parCMSGBD_PT_birthdayFix"                    // 환자생년월일(수정창입력이미지)-화면에수정된 것
                                , "parCMSGBD_PT_telFix"                         // 환자전화번호(수정창입력이미지)-화면에수정된 것
                                /////////////////////////////////////////////////////////////
                                //// E: 201612
                                , "parCMDCBD_SpDrYN"
                                , "parCMDCBD_ContStartDate"
                                , "parCMDCBD_ContEndDate"
                                , "parCMDCBD_RoomCapa"
                                , "parCMDCBD_ContTelNo"
                                , "parCMDCBD_ContStaff1Name"
                                , "parCMDCBD_ContStaff2Name"
                                , "parCMDCBD_ContStaff3Name"
                                , "tag1"
                                , "tag2"
                                , "tag3"
                                , "tag4"
                                , "tag5"
                                , "tag6"
                                , "tag7"
                                , "tag8"
                                , "tag9"
                                , "tag10"
                                , "parCMDCBD_CardNo"
                                , "parCMSGBD_ExplDrNm_P"
                                , "parCMSGBD_ExplDrTelNo_P"
                                , "parCMSGBD_ExplDrSignature_P"
                                , "parCMDCHD_1SocialSecuNo_org"
                                , "parEMRINFO_A01"
                            };

        #endregion

        #region Common 공용 함수들 매핑 - 032

        /// <summary>
        /// Key names for institution code "032". It holds the same names in the same order as the
        /// "031" array and must track the FOSParameter value order in the same way, because
        /// GetFOSName reads all three arrays with one shared index.
        /// </summary>
        static string[] m_FOSParamArr_032 = {
                                  "parCMDCFT_device"                             // 1.CT 종류                           (DMS.[CMDCFT].device)
                                , "parCMDCFT_1PrintIP"                           // 2.Printer Ip                        (DMS/CMDCFT-[1]PrintIp)
                                , "parCMDCHD_1PatientNo"                         // 3.환자번호                          (DMS.[CMDCHD]. 1PatientNo)
                                , "parCMDCHD_1SexAge"                            // 4.성별 나이                        (FUNCTION dbo.F_CM_CODE_NM (DMS.[CMDCHD].[1SexAge],'HP088'))
                                , "parCMDCHD_1PatientNm"                         // 5.환자성명                          (DMS.[CMDCHD]. 1PatientNm)
                                , "parCMDCHD_1SocialSecuNo"                      // 6.주민번호                          (RIGHT (DMS.[CMDCHD].[1SocialSecuNo] ,7) FUNCTION dbo.F_CM_DEC_B64_V1)
                                , "parNUR_Fast_HospitalroomNo"                   // 7.병동호실번호                    (DMS.[NURINFO_0|Fast] HospitalroomNo)
                                , "parCMDCHD_1VisitDt"                           // 8.입원일                          (DMS.[CMDCHD].[1VisitDt])
                                , "parCMDCHD_1DepartmentNm"                      // 9.주치의 진료과                  (DMS.[CMDCHD]. 1DepartmentNm)
                                , "parCMDCFT_1PrintNm"                           // 10.출력인 (인쇄시 본인확인 (출)본인 , (출력인)생부)  (DMS/CMDCFT-[1]PrintNm , [1]PrintRel :생부)
                                , "parCMDCBD_PopupV1_SurgeryDepartment"          // 11.수술 시행 과                   (DMS/CMDCBD_PopupV1 SurgeryDepartment)
                                , "parCMDCBD_PopupV1_SurgeryDoctor"              // 12.수술 시행 의사                  (DMS/CMDCBD_PopupV1  SurgeryDoctor)
                                , "parCMDCBD_PopupV1_DxNm"                       // 13 .진단명                         (FUNCTION  dbo.DelHTML(DMS/CMDCBD_PopupV1  DxNm)) 
                                , "parCMDCBD_DiseaseBox_bp"                      // 14.당질환 고혈압                  (DMS/CMDCBD_ DiseaseBox_bp)
                                , "parCMDCBD_DiseaseBox_dm"                      // 15.당질환 당뇨병                  (DMS/CMDCBD_ DiseaseBox_ dm)
                                , "parCMDCBD_DiseaseBox_1CardioVascular"         // 16,순환기                           (DMS/CMDCBD_ DiseaseBox_1CardioVascular)
                                , "parCMDCBD_DiseaseBox_3Metabolic"              // 17.소화기                           (DMS/CMDCBD_ DiseaseBox_3Metabolic)
                                , "parCMDCBD_DiseaseBox_2Respiratory"            // 18.호흡기                           (DMS/CMDCBD_ DiseaseBox_2Respiratory)
                                , "parCMDCBD_DiseaseBox_9History1"               // 19.당뇨 기타                       (DMS/CMDCBD_ DiseaseBox_9History1 )
                                , "parCMDCBD_DiseaseBox_4UnusualConstitution2"   // 20.신장 질환                       (DMS/CMDCBD_ DiseaseBox_4UnusualConstitution2)
                                , "parCMDCBD_DiseaseBox_6Medicine"               // 21.약물알러지                       (DMS/CMDCBD_ DiseaseBox_6Medicine))
                                , "parCMDCBD_DiseaseBox_8HabitSmoking"           // 22.흡연                             (DMS/CMDCBD_ DiseaseBox_8HabitSmoking)
                                , "parCMDCBD_DiseaseBox_4UnusualConstitution1"   // 23.특이체질                          (DMS/CMDCBD_ DiseaseBox_4UnusualConstitution1)  
                                , "parCMDCBD_DiseaseBox_9History2"               // 24. Hx History 기타출혈질환        (DMS/CMDCBD_ DiseaseBox_9History2)
                                , "parCMDCBD_DiseaseBox_7Airway"                 // 25. 기도(넥)                        (DMS/CMDCBD_ DiseaseBox_7Airway)
                                , "parCMDCBD_DiseaseBox_5Blood"                  // 26. 출혈(린)                        (DMS/CMDCBD_ DiseaseBox_5Blood)
                                , "parCMDCBD_status_etc"                         // 27. 치료중인 다권질환 및 진료     (DMS/CMDCBD_ status_etc)
                                , "parCMDCBD_signdate"                           // 28.마취 통증 검사일                (DMS.CMDCBD  signdate)
                                , "parCMDCBD_signtime"                           // 29.마취 통증 검사시간              (DMS.CMDCBD  signtime)
                                , "parCMDCFT_1PrintDt"                           // 30.출력일                           (DMS/CMDCFT-[1]PrintDt)
                                , "parCMDCBD_Doctor_Doctor1Nm"                   // 31.주치의 성명                     (DMS/CMDCBD_ Doctor Doctor1Nm)
                                , "parCMSGBD_ocr_cd"                             // 32 .ocr-cd                          (Fos md.ocr_cd )
                                , "parCMSGBD_INPUTNm"                            // 33 입력자 이름                       (Fos 입력자 이름(md.INPUTNm))
                                , "parCMSGBD_INPUTSignature"                     // 34 입력인                           (Fos 입력인 (md.INPUTSignature))
                                , "parCMDCHD_1DepartmentCd"                      // (ControlTable 표시과)
                                , "UrlParam"                                      // 없음 
                                , "parCMSGBD_PT_address"                         // D 환자 주소 (md.PT_address)
                                , "parCMSGBD_PT_tel"                             // (md.PT_tel)
                                , "parCMSGBD_Insukind"                           //  (md.Insukind)
                                , "parCMSGBD_PT_birthday"                        // (md.PT_birthday)
                                , "IO_print_comment"                             // 출력문구
                                , "parCMDCBD_PopupV1_OPNm"                       // (DMS.CMDCBD_PopupV1.OPNm)
                                , "parCMSGBD_INPUTTelNo"                         // 입력인전화번호
                                , "parDEFAULT_DUTINSTCD"                         // Default Instcd
                                , "parDEFAULT_POPUP_PATH"                        //Default Popup_Path
                                //// S: feedback & hemovas
                                , "parCMDCBD_PopupV1_SurgeryCommonDepartment"    // (목과 공통필요) (DMS.CMDCBD_PopupV1.SurgeryCommonDepartment)
                                , "parCMDCBD_Anst1DrNm"                          // (마취통증의학과 1 의사성명) (PMI.CMDCBD_Anst1.Anst1DrNm)
                                , "parCMDCBD_Anst1DeptNm"                        // (마취통증의학과 1 진료과명) (PMI.CMDCBD_Anst1.Anst1DeptNm )
                                , "parCMDCBD_Anst1CommonDeptNm"                  // (마취통증의학과 1 공통 진료과명) (PMI.CMDCBD_Anst1.Anst1CommonDeptNm)
                                , "parCMDCBD_Anst2DrNm"                          // (마취통증의학과 2 의사성명) (PMI.CMDCBD_Anst2.Anst1DrNm)
                                , "parCMDCBD_Anst2DeptNm"                        // (마취통증의학과 2 진료과명) (PMI.CMDCBD_Anst2.Anst2DeptNm)
                                , "parCMDCBD_Anst2CommonDeptNm"                  // (마취통증의학과 2 공통 진료과명) (PMI.CMDCBD_Anst2.Anst2CommonDeptNm)
                                , "parCMDCBD_Anst3DrNm"                          // (마취통증의학과 3 의사성명) (PMI.CMDCBD_Anst3.Anst3DrNm)
                                , "parCMDCBD_Anst3DeptNm"                        // (마취통증의학과 3 진료과명) (PMI.CMDCBD_Anst3.Anst3DeptNm)
                                , "parCMDCBD_Anst3CommonDeptNm"                  // (마취통증의학과 3 공통 진료과명) (PMI.CMDCBD_Anst3.Anst3CommonDeptNm)
                                //// E: feedback & hemovas
                                //// S: 201612
                                // - 2016.07.01
                                , "parCMSGBD_INPUTDeptcd"                        // (ControlTable 입력인 진료과)
                                , "parCMSGBD_Cretno"                            // (의료관리 면허번호)
                                , "parCMSGBD_ExplDrNm"                          // (설명의사 성명)
                                , "parCMSGBD_ExplDrSignature"                   // (설명의사 서명이미지)
                                , "parCMSGBD_ExplDrTelNo"                       // (설명의사 전화번호)
                                /////////////////////////////////////////////////////////////
                                // - 2016.07.04
                                , "parCMDCBD_OpRsrvNo"                          // (CMDCBD.OpRsrvNo - 수술순서번호 - 매칭)
                                , "parCMDCHD_1PatientNmFix"                     // 환자명 - 화면에수정된 것
                                , "parCMSGBD_PT_birthdayFix"                    // 환자생년월일(수정창입력이미지)-화면에수정된 것
                                , "parCMSGBD_PT_telFix"                         // 환자전화번호(수정창입력이미지)-화면에수정된 것
                                /////////////////////////////////////////////////////////////
                                //// E: 201612
                                , "parCMDCBD_SpDrYN"
                                , "parCMDCBD_ContStartDate"
                                , "parCMDCBD_ContEndDate"
                                , "parCMDCBD_RoomCapa"
                                , "parCMDCBD_ContTelNo"
                                , "parCMDCBD_ContStaff1Name"
                                , "parCMDCBD_ContStaff2Name"
                                , "parCMDCBD_ContStaff3Name"
                                , "tag1"
                                , "tag2"
                                , "tag3"
                                , "tag4"
                                , "tag5"
                                , "tag6"
                                , "tag7"
                                , "tag8"
                                , "tag9"
                                , "tag10"
                                , "parCMDCBD_CardNo"
                                , "parCMSGBD_ExplDrNm_P"
                                , "parCMSGBD_ExplDrTelNo_P"
                                , "parCMSGBD_ExplDrSignature_P"
                                , "parCMDCHD_1SocialSecuNo_org"
                                , "parEMRINFO_A01"
                            };

        #endregion

        #region Common 공용 함수들 매핑 - 원본

        /// <summary>
        /// Key names for any institution code other than "031" and "032", including null and the
        /// literal "org" that GetAllFOSParamString passes. Many entries differ from the two
        /// institution arrays, while others, such as UrlParam, the tag entries and the trailing
        /// ones, are spelled the same. Its order must follow the enum value order just like the
        /// others.
        /// </summary>
        static string[] m_FOSParamArr_org = {
                                  "IO_device"                                   // 1.CT 종류                           (DMS.[CMDCFT].device)
                                , "PrintIp"                                     // 2.Printer Ip                        (DMS/CMDCFT-[1]PrintIp)
                                , "IO_Pt_ID"                                    // 3.환자번호                          (DMS.[CMDCHD]. 1PatientNo)
                                , "IO_sex_age_y_m"                              // 4.성별 나이                        (FUNCTION dbo.F_CM_CODE_NM (DMS.[CMDCHD].[1SexAge],'HP088'))
                                , "IO_Pt_name"                                  // 5.환자성명                          (DMS.[CMDCHD]. 1PatientNm)
                                , "IO_JuminNo"                                  // 6.주민번호                          (RIGHT (DMS.[CMDCHD].[1SocialSecuNo] ,7) FUNCTION dbo.F_CM_DEC_B64_V1)
                                , "IO_roomNo"                                   // 7.병동호실번호                    (DMS.[NURINFO_0|Fast] HospitalroomNo)
                                , "IO_ADdate"                                   // 8.입원일                          (DMS.[CMDCHD].[1VisitDt])
                                , "IO_Dept"                                     // 9.주치의 진료과                  (DMS.[CMDCHD]. 1DepartmentNm)
                                , "IO_formname"                                 // 10.출력인 (인쇄시 본인확인 (출)본인 , (출력인)생부)  (DMS/CMDCFT-[1]PrintNm , [1]PrintRel :생부)
                                , "IO_OPdept"                                   // 11.수술 시행 과                   (DMS/CMDCBD_PopupV1 SurgeryDepartment)
                                , "IO_Opdr"                                     // 12.수술 시행 의사                  (DMS/CMDCBD_PopupV1  SurgeryDoctor)
                                , "IO_Dx"                                       // 13 .진단명                         (FUNCTION  dbo.DelHTML(DMS/CMDCBD_PopupV1  DxNm)) 
                                , "IO_bp"                                       // 14.당질환 고혈압                  (DMS/CMDCBD_ DiseaseBox_bp)
                                , "IO_dm"                                       // 15.당질환 당뇨병                  (DMS/CMDCBD_ DiseaseBox_ dm)
                                , "IO_heart"                                    // 16,순환기                           (DMS/CMDCBD_ DiseaseBox_1CardioVascular)
                                , "IO_kidney"                                   // 17.소화기                           (DMS/CMDCBD_ DiseaseBox_3Metabolic)
                                , "IO_respiration"                              // 18.호흡기                           (DMS/CMDCBD_ DiseaseBox_2Respiratory)
                                , "IO_hx"                                       // 19.당뇨 기타                       (DMS/CMDCBD_ DiseaseBox_9History1 )
                                , "IO_allergy"                                  // 20.신장 질환                       (DMS/CMDCBD_ DiseaseBox_4UnusualConstitution2)
                                , "IO_drug"                                     // 21.약물알러지                       (DMS/CMDCBD_ DiseaseBox_6Medicine))
                                , "IO_smoking"                                  // 22.흡연                             (DMS/CMDCBD_ DiseaseBox_8HabitSmoking)
                                , "IO_idio"                                     // 23.특이체질                          (DMS/CMDCBD_ DiseaseBox_4UnusualConstitution1)  
                                , "IO_nacrotics"                                // 24. Hx History 기타출혈질환        (DMS/CMDCBD_ DiseaseBox_9History2)
                                , "IO_airway"                                   // 25. 기도(넥)                        (DMS/CMDCBD_ DiseaseBox_7Airway)
                                , "IO_hemorrhage"                               // 26. 출혈(린)                        (DMS/CMSGBD_ DiseaseBox_5Blood)
                                , "IO_status_etc"                               // 27. 치료중인 다권질환 및 진료     (DMS/CMDCBD_ status_etc)
                                , "IO_signdate"                                 // 28.마취 통증 검사일                (DMS.CMDCBD  signdate)
                                , "IO_signtime"                                 // 29.마취 통증 검사시간              (DMS.CMDCBD  signtime)
                                , "IO_printtime"                                // 30.출력일                           (DMS/CMDCFT-[1]PrintDt)
                                , "IO_maindr"                                   // 31.주치의 성명                     (DMS/CMDCBD_ Doctor Doctor1Nm)
                                , "IO_ocr_cd"                                   // 32 .ocr-cd                          (Fos md.ocr_cd )
                                , "IO_INPUTNM"                                  // 33 입력자 이름                       (Fos 입력자 이름(md.INPUTNm))
                                , "IO_SIGNIMG"                                  // 34 입력인                           (Fos 입력인 (md.INPUTSignature))
                                , "IO_DeptCd"                                   // (ControlTable 표시과)
                                , "UrlParam"                                     // 없음 
                                , "IO_Pt_address"                                // D 환자 주소 (md.PT_address)
                                , "IO_Pt_tel"                                   // (md.PT_tel)
                                , "IO_Insukind"                                 //  (md.Insukind)
                                , "IO_PT_birthday"                              // (md.PT_birthday)
                                , "IO_print_comment"                            // 출력문구
                                , "OperationName"                               // (DMS.CMDCBD_PopupV1.OPNm)
                                , "UserTelNo"                                   // 입력인전화번호
                                , "Instcd"                                      // Default Instcd
                                , "PopupPath"                        //Default Popup_Path
                                //// S: feedback & hemovas
                                , "OpCommDeptName"    // (목과 공통필요) (DMS.CMDCBD_PopupV1.SurgeryCommonDepartment)
                                , "AnstDrName"                          // (마취통증의학과 1 의사성명) (PMI.CMDCBD_Anst1.Anst1DrNm)
                                , "AnstDeptName1"                        // (마취통증의학과 1 진료과명) (PMI.CMDCBD_Anst1.Anst1DeptNm )
                                , "AnstCommDeptName1"                  // (마취통증의학과 1 공통 진료과명) (PMI.CMDCBD_Anst1.Anst1CommonDeptNm)
                                , "AnstDrName2"                          // (마취통증의학과 2 의사성명) (PMI.CMDCBD_Anst2.Anst1DrNm)
                                , "AnstDeptName2"                        // (마취통증의학과 2 진료과명) (PMI.CMDCBD_Anst2.Anst2DeptNm)
                                , "AnstCommDeptName2"                  // (마취통증의학과 2 공통 진료과명) (PMI.CMDCBD_Anst2.Anst2CommonDeptNm)
                                , "AnstDrName3"                          // (마취통증의학과 3 의사성명) (PMI.CMDCBD_Anst3.Anst3DrNm)
                                , "AnstDeptName3"                        // (마취통증의학과 3 진료과명) (PMI.CMDCBD_Anst3.Anst3DeptNm)
                                , "AnstCommDeptName3"                  // (마취통증의학과 3 공통 진료과명) (PMI.CMDCBD_Anst3.Anst3CommonDeptNm)
                                //// E: feedback & hemovas
                                //// S: 201612
                                // - 2016.07.01
                                , "UserDeptCd"                        // (ControlTable 입력인 진료과)
                                , "CretNo"                            // (의료관리 면허번호)
                                , "parCMSGBD_ExplDrNm"                          // (설명의사 성명)
                                , "parCMSGBD_ExplDrSignature"                   // (설명의사 서명이미지)
                                , "parCMSGBD_ExplDrTelNo"                       // (설명의사 전화번호)
                                /////////////////////////////////////////////////////////////
                                // - 2016.07.04
                                , "parCMDCBD_OpRsrvNo"                          // (CMDCBD.OpRsrvNo - 수술순서번호 - 매칭)
                                , "PatientNameFix"                     // 환자명 - 화면에수정된 것
                                , "PatientBirthDayFix"                    // 환자생년월일(수정창입력이미지)-화면에수정된 것
                                , "PatientTelNoFix"                         // 환자전화번호(수정창입력이미지)-화면에수정된 것
                                /////////////////////////////////////////////////////////////
                                //// E: 201612
                                , "SpecDoctorYN"
                                , "ContStartDate"
                                , "ContEndDate"
                                , "RoomCapa"
                                , "ContTelNo"
                                , "ContStaff1Name"
                                , "ContStaff2Name"
                                , "ContStaff3Name"
                                , "tag1"
                                , "tag2"
                                , "tag3"
                                , "tag4"
                                , "tag5"
                                , "tag6"
                                , "tag7"
                                , "tag8"
                                , "tag9"
                                , "tag10"
                                , "CardNo"
                                , "parCMSGBD_ExplDrNm_P"
                                , "parCMSGBD_ExplDrTelNo_P"
                                , "parCMSGBD_ExplDrSignature_P"
                                , "parCMDCHD_1SocialSecuNo_org"
            , "parEMRINFO_A01"
                            };

        #endregion
        // 전역 파라미터 생성(실시간screen에서 사용)
        public static Dictionary<FOSParameter, string> CreateGlobalParamsDictionary(string instcd)
        {
            // Creates a dictionary with one entry for every FOSParameter member, then fills in the
            // two values that depend only on the institution code. Because every member is already
            // present, values should be changed through the indexer afterwards; Add on a key that
            // is already present throws ArgumentException.
            Dictionary<FOSParameter, string> fosParams = new Dictionary<FOSParameter, string>();

            // Enum.GetNames returns names ordered by their underlying values, which is the same
            // order GetFOSName's arrays follow, and parsing each name back yields the member
            // itself.
            foreach (var _name in Enum.GetNames(typeof(FOSParameter)))
            {
                // Every member starts as an empty string, so GetParamsString later writes an empty
                // CDATA value for each one the caller never fills. If two names shared one
                // underlying value, both would parse to the same key and the second Add would
                // throw ArgumentException.
                fosParams.Add((FOSParameter)Enum.Parse(typeof(FOSParameter), _name), string.Empty);
            }
            // Chooses the popup base address. Only the exact code "031" gets the first address;
            // every other code, including "032", an empty string and null, gets the second. The ==
            // comparison is ordinal and case-sensitive, so a padded " 031" also falls to the
            // second.
            fosParams[FOSParameter.PopupPath] = instcd == "031" ? "https://consent-a.example:9091/" : "https://consent-b.example:8091/";
            // The code is stored as given. GetParamsString later writes it under whatever Instcd
            // key name the pInstCd passed to that call selects.
            fosParams[FOSParameter.Instcd] = instcd;

            // A new dictionary is built on every call, so edits a caller makes to one result never
            // reach another.
            return fosParams;
        }

        #region 단일조회(Consent Image Cross-check 실시간데이터)

        // FOS String 반환 : 단일 조회
        public static string GetFosString(List<string> guids, string formServiceUrl, Dictionary<FOSParameter, string> fosGlobalParams, Dictionary<string, Dictionary<FOSParameter, string>> fosFormParams, string pInstCd)
        {
            // Builds one request document for a list of guids: a global section holding the shared
            // parameters and a page-template request, followed by one form element per guid in
            // list order. fosGlobalParams must not be null here, because GetParamsString
            // enumerates its keys directly; pass an empty dictionary to send no global values.
            // Only the XML text is produced; nothing is sent from this method.
            StringBuilder sbFos = new StringBuilder();

            // The declaration says utf-8, matching the request-encode and response-encode
            // attributes written on the template and on each form.
            sbFos.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            // The root holds exactly two children, built in this order: global, then form-list.
            sbFos.Append("<fos version=\"1.0\">");
            // Inside global, the parameters element comes first and the page-template element
            // after it.
            sbFos.Append("<global>");

            // 전역 파라미터 설정
            sbFos.Append(Common.GetParamsString(fosGlobalParams, pInstCd));

            // formServiceUrl goes into the path attribute as given, and the same address is reused
            // as the path of every form below, so the template and the forms point at one service.
            sbFos.Append(String.Format("<page-template path=\"{0}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", formServiceUrl));

            // Nothing in this block depends on the caller; only the path attribute above varies
            // between calls.
            sbFos.Append("<template-get-parameters>");
            // The OP key names the operation the service should run for the template.
            sbFos.Append("<post-param key=\"OP\"><![CDATA[PAGE_TEMPLATE]]></post-param>");
            // PD carries a nested XML document; wrapping it in CDATA keeps its angle brackets as
            // text inside post-param instead of turning them into child elements of the outer
            // document.
            sbFos.Append("<post-param key=\"PD\"><![CDATA[<data>");
            // GET_LIST through defaultadapter is the only action in the template request, and all
            // four builders in this class send this same block.
            sbFos.Append("<action>GET_LIST</action>");
            sbFos.Append("<params>");
            sbFos.Append("<param name='adaptername'>defaultadapter</param>");
            sbFos.Append("</params>");
            sbFos.Append("</data>]]></post-param>");
            sbFos.Append("</template-get-parameters>");

            sbFos.Append("</page-template>");
            sbFos.Append("</global>");

            // FOS 액션 리스트
            sbFos.Append("<form-list>");

            // open-sequence starts at 1 and rises by one per guid, so with guids {"g1","g2"} the
            // forms get open-sequence 1 and 2. An empty list gives an empty form-list; a null list
            // throws NullReferenceException at the foreach.
            int i = 1;
            foreach (var guid in guids)
            {
                // Every form gets the fixed name noname; forms differ only by open-sequence and by
                // the guid inside their get parameters.
                sbFos.Append(String.Format("<form name=\"noname\" open-sequence=\"{0}\" path=\"{1}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", i, formServiceUrl));

                // Form별 FOS 파라미터 설정
                sbFos.Append("<parameters>");

                // Per-form values are optional: with a null fosFormParams, or no entry for this
                // guid, the form gets an empty parameters element. Entries are keyed by the guid
                // string itself, unlike GetMultiFosString, which keys by position; a guid listed
                // twice therefore gets the same per-form values both times.
                if (fosFormParams != null)
                {
                    if (fosFormParams.ContainsKey(guid))
                    {
                        // Global and per-form values are not merged: a parameter set in both
                        // dictionaries is written once in the global block and again in this
                        // form's block.
                        Dictionary<FOSParameter, string> fosParams = fosFormParams[guid];
                        foreach (var key in fosParams.Keys)
                        {
                            // Per-form keys go through GetFOSName with the same institution code
                            // as the global ones, and each value sits in CDATA so markup
                            // characters in it stay text. These attributes use single quotes while
                            // GetParamsString uses double quotes; XML accepts both.
                            sbFos.Append(String.Format("<param key='{0}'><![CDATA[{1}]]></param>", GetFOSName(key, pInstCd), fosParams[key]));
                        }
                    }
                }
                // The parameters element is written even when empty, so each form keeps the same
                // child sequence: parameters, then form-get-parameters.
                sbFos.Append("</parameters>");

                sbFos.Append("<form-get-parameters>");
                // VIEWER_FORM with action GET and type guid asks for the stored form this guid
                // identifies; the version param is always sent as -1.
                sbFos.Append("<post-param key=\"OP\"><![CDATA[VIEWER_FORM]]></post-param>");
                sbFos.Append("<post-param key=\"PD\"><![CDATA[<data>");
                sbFos.Append("<action>GET</action>");
                sbFos.Append("<params>");
                sbFos.Append("<param name='adaptername'>defaultadapter</param>");
                sbFos.Append("<param name='type'>guid</param>");
                sbFos.Append(String.Format("<param name='guid'>{0}</param>", guid));
                sbFos.Append("<param name='version'>-1</param>");
                sbFos.Append("</params>");
                sbFos.Append("</data>]]></post-param>");
                sbFos.Append("</form-get-parameters>");

                sbFos.Append("</form>");

                i++;
            }

            // form-list is closed after the last guid has been written.
            sbFos.Append("</form-list>");

            sbFos.Append(" </fos>");

            return sbFos.ToString();
        }

        #endregion

        #region 다중조회(Consent Image Cross-check 실시간데이터)

        // FOS String 반환 : 다중 조회
        public static string GetMultiFosString(string[] guids, string formServiceUrl, Dictionary<FOSParameter, string> fosGlobalParams, Dictionary<string, Dictionary<FOSParameter, string>> fosFormParams, string pInstCd)
        {
            // Produces the same document layout as GetFosString but takes an array and looks up
            // per-form values by the form's 1-based position as a string instead of by guid. With
            // guids {"g7","g3"}, the form for "g7" takes fosFormParams["1"] and the form for "g3"
            // takes fosFormParams["2"], so the caller's keys must follow array order. A guid
            // repeated in the array still gets separate values, because each occurrence has its
            // own position.
            StringBuilder sbFos = new StringBuilder();

            sbFos.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sbFos.Append("<fos version=\"1.0\">");

            sbFos.Append("<global>");

            // 전역 파라미터 설정
            if (fosGlobalParams != null)
            {
                sbFos.Append(Common.GetParamsString(fosGlobalParams, pInstCd));
            }
            else
            {
                // A null fosGlobalParams still yields an empty parameters element, so the global
                // section keeps the same shape as when values are given.
                sbFos.Append("<parameters>");
                sbFos.Append("</parameters>");
            }

            // As in GetFosString, the template path and every form path share formServiceUrl.
            sbFos.Append(String.Format("<page-template path=\"{0}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", formServiceUrl));

            sbFos.Append("<template-get-parameters>");
            sbFos.Append("<post-param key=\"OP\"><![CDATA[PAGE_TEMPLATE]]></post-param>");
            sbFos.Append("<post-param key=\"PD\"><![CDATA[<data>");
            sbFos.Append("<action>GET_LIST</action>");
            sbFos.Append("<params>");
            sbFos.Append("<param name='adaptername'>defaultadapter</param>");
            sbFos.Append("</params>");
            sbFos.Append("</data>]]></post-param>");
            sbFos.Append("</template-get-parameters>");

            sbFos.Append("</page-template>");
            sbFos.Append("</global>");

            // FOS 액션 리스트
            sbFos.Append("<form-list>");

            int i = 1;
            // A null guids array throws NullReferenceException at this foreach; an empty one
            // yields an empty form-list.
            foreach (var guid in guids)
            {
                sbFos.Append(String.Format("<form name=\"noname\" open-sequence=\"{0}\" path=\"{1}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", i, formServiceUrl));

                // Form별 FOS 파라미터 설정
                sbFos.Append("<parameters>");

                if (fosFormParams != null)
                {
                    // i still equals this form's open-sequence here, because it is incremented
                    // only at the end of the loop body.
                    if (fosFormParams.ContainsKey(i.ToString()))
                    {
                        Dictionary<FOSParameter, string> fosParams = fosFormParams[i.ToString()];
                        foreach (var key in fosParams.Keys)
                        {
                            sbFos.Append(String.Format("<param key='{0}'><![CDATA[{1}]]></param>", GetFOSName(key, pInstCd), fosParams[key]));
                        }
                    }
                }
                sbFos.Append("</parameters>");

                sbFos.Append("<form-get-parameters>");
                sbFos.Append("<post-param key=\"OP\"><![CDATA[VIEWER_FORM]]></post-param>");
                sbFos.Append("<post-param key=\"PD\"><![CDATA[<data>");
                sbFos.Append("<action>GET</action>");
                sbFos.Append("<params>");
                sbFos.Append("<param name='adaptername'>defaultadapter</param>");
                sbFos.Append("<param name='type'>guid</param>");
                sbFos.Append(String.Format("<param name='guid'>{0}</param>", guid));
                sbFos.Append("<param name='version'>-1</param>");
                sbFos.Append("</params>");
                sbFos.Append("</data>]]></post-param>");
                sbFos.Append("</form-get-parameters>");
                sbFos.Append("</form>");

                // Incrementing last keeps the position lookup and the open-sequence attribute on
                // the same number for each form.
                i++;
            }

            sbFos.Append("</form-list>");

            sbFos.Append(" </fos>");

            return sbFos.ToString();
        }

        // FOS String 반환 : 다중 조회 _ OCR코드 저장용
        public static string GetMultiFosString(string[] guids, string formServiceUrl, Dictionary<FOSParameter, string> fosGlobalParams, Dictionary<string, Dictionary<FOSParameter, string>> fosFormParams, string pInstCd, out string ocrtag)
        {
            // Builds the same document as the other GetMultiFosString overload, position-keyed
            // per-form values included, and also reports one OCR code through ocrtag. ocrtag is
            // set to empty first because an out parameter must be assigned on every path; it stays
            // empty when no form carries a non-empty OCRCode value.
            ocrtag = string.Empty;

            StringBuilder sbFos = new StringBuilder();

            sbFos.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sbFos.Append("<fos version=\"1.0\">");

            sbFos.Append("<global>");

            // 전역 파라미터 설정
            if (fosGlobalParams != null)
            {
                sbFos.Append(Common.GetParamsString(fosGlobalParams, pInstCd));
            }
            else
            {
                sbFos.Append("<parameters>");
                sbFos.Append("</parameters>");
            }

            sbFos.Append(String.Format("<page-template path=\"{0}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", formServiceUrl));

            sbFos.Append("<template-get-parameters>");
            sbFos.Append("<post-param key=\"OP\"><![CDATA[PAGE_TEMPLATE]]></post-param>");
            sbFos.Append("<post-param key=\"PD\"><![CDATA[<data>");
            sbFos.Append("<action>GET_LIST</action>");
            sbFos.Append("<params>");
            sbFos.Append("<param name='adaptername'>defaultadapter</param>");
            sbFos.Append("</params>");
            sbFos.Append("</data>]]></post-param>");
            sbFos.Append("</template-get-parameters>");

            sbFos.Append("</page-template>");
            sbFos.Append("</global>");

            // FOS 액션 리스트
            sbFos.Append("<form-list>");

            // Positions restart at 1 on every call, so the keys in fosFormParams belong to one
            // request, not to a guid.
            int i = 1;
            foreach (var guid in guids)
            {
                sbFos.Append(String.Format("<form name=\"noname\" open-sequence=\"{0}\" path=\"{1}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", i, formServiceUrl));

                // Form별 FOS 파라미터 설정
                sbFos.Append("<parameters>");

                if (fosFormParams != null)
                {
                    if (fosFormParams.ContainsKey(i.ToString()))
                    {
                        Dictionary<FOSParameter, string> fosParams = fosFormParams[i.ToString()];
                        foreach (var key in fosParams.Keys)
                        {
                            // The parameter is written before the OCR check, so capturing the code
                            // never changes the generated XML.
                            sbFos.Append(String.Format("<param key='{0}'><![CDATA[{1}]]></param>", GetFOSName(key, pInstCd), fosParams[key]));

                            // OCR코드 획득
                            if (string.IsNullOrEmpty(ocrtag) && key == FOSParameter.OCRCode)
                            {
                                // The first non-empty OCRCode value wins: the IsNullOrEmpty test
                                // lets a later form fill ocrtag only while it is still empty. With
                                // form 1 carrying OCRCode "", form 2 "A12" and form 3 "B34",
                                // ocrtag ends as "A12". An OCRCode present only in fosGlobalParams
                                // is never captured.
                                ocrtag = fosParams[key];
                            }
                        }
                    }
                }
                sbFos.Append("</parameters>");

                sbFos.Append("<form-get-parameters>");
                sbFos.Append("<post-param key=\"OP\"><![CDATA[VIEWER_FORM]]></post-param>");
                sbFos.Append("<post-param key=\"PD\"><![CDATA[<data>");
                sbFos.Append("<action>GET</action>");
                sbFos.Append("<params>");
                sbFos.Append("<param name='adaptername'>defaultadapter</param>");
                sbFos.Append("<param name='type'>guid</param>");
                sbFos.Append(String.Format("<param name='guid'>{0}</param>", guid));
                sbFos.Append("<param name='version'>-1</param>");
                sbFos.Append("</params>");
                sbFos.Append("</data>]]></post-param>");
                sbFos.Append("</form-get-parameters>");
                sbFos.Append("</form>");

                i++;
            }

            sbFos.Append("</form-list>");

            sbFos.Append(" </fos>");

            // For the same arguments, the returned string equals what the first GetMultiFosString
            // overload builds; only ocrtag is extra.
            return sbFos.ToString();
        }

        #endregion

        #region 실시간조회(EchoProcesor 실시간데이터)

        /// <summary>
        /// Builds a request for live form data instead of stored forms: the same global section as
        /// the other builders, then a single form whose payload is a VIEWER_DATA request with
        /// params taken from actionParams. No guid list or per-form dictionary is involved, so
        /// everything the data request needs has to travel in actionParams.
        /// </summary>
        public static string GetFosStringForEpt(Dictionary<string, string> actionParams, string formServiceUrl, Dictionary<FOSParameter, string> fosGlobalParams, string pInstCd)
        {
            StringBuilder sbFos = new StringBuilder();

            sbFos.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sbFos.Append("<fos version=\"1.0\">");

            // 전역 파라미터 설정
            sbFos.Append("<global>");
            // GetParamsString is called with no null check, so fosGlobalParams must be a
            // dictionary here; an empty one writes an empty parameters element.
            sbFos.Append(GetParamsString(fosGlobalParams, pInstCd));

            sbFos.Append(string.Format("<page-template path=\"{0}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", formServiceUrl));

            sbFos.Append("<template-get-parameters>");
            sbFos.Append("<post-param key=\"OP\"><![CDATA[PAGE_TEMPLATE]]></post-param>");
            sbFos.Append("<post-param key=\"PD\"><![CDATA[<data>");
            sbFos.Append("<action>GET_LIST</action>");
            sbFos.Append("<params>");
            sbFos.Append("<param name='adaptername'>defaultadapter</param>");
            sbFos.Append("</params>");
            sbFos.Append("</data>]]></post-param>");
            sbFos.Append("</template-get-parameters>");

            sbFos.Append("</page-template>");
            sbFos.Append("</global>");

            sbFos.Append("<form-list>");
            // Only one form is ever written, with open-sequence fixed at 1 and the same
            // formServiceUrl as the template.
            sbFos.Append(String.Format("<form name=\"noname\" open-sequence=\"{0}\" path=\"{1}\" request-encode=\"utf-8\" response-encode=\"utf-8\">", 1, formServiceUrl));
            // The self-closing parameters element means no per-form FOS values; every input for
            // the data request goes into the PD payload instead.
            sbFos.Append("<parameters />");
            sbFos.Append("<form-get-parameters>");
            // VIEWER_DATA with action GET_DATA replaces the VIEWER_FORM/GET pair the other
            // builders send, and no guid or version param is written.
            sbFos.Append("<post-param key=\"OP\"><![CDATA[VIEWER_DATA]]></post-param>");
            sbFos.Append("<post-param key=\"PD\"><![CDATA[<data>");
            sbFos.Append("<action>GET_DATA</action>");
            sbFos.Append("<params>");
            sbFos.Append("<param name='adaptername'>defaultadapter</param>");

            // Each actionParams entry becomes a param element inside the inner payload, named by
            // the caller's own key without GetFOSName and with its value written directly rather
            // than in CDATA. With actionParams {"id": "123"}, the payload gets <param
            // name='id'>123</param> after the adapter name.
            foreach (var key in actionParams.Keys)
            {
                sbFos.Append(string.Format("<param name='{0}'>{1}</param>", key, actionParams[key]));
            }

            sbFos.Append("</params>");
            sbFos.Append("</data>]]></post-param>");
            sbFos.Append("</form-get-parameters>");
            sbFos.Append("</form>");
            sbFos.Append("</form-list>");
            sbFos.Append("</fos>");

            return sbFos.ToString();
        }
        #endregion

        /// <summary>
        /// Lists every FOSParameter as a default-name:institution-name pair, each followed by a
        /// semicolon, the last one included. Passing "org" to GetFOSName reaches its default
        /// branch, so the left side always comes from the default array. For pInstCd "031" the
        /// first pair, for the lowest enum value, reads "IO_device:parCMDCFT_device;"; for any code
        /// other than "031" and "032" both sides match, as in "IO_device:IO_device;".
        /// </summary>
        public static string GetAllFOSParamString(string pInstCd)
        {
            StringBuilder sbFosParams = new StringBuilder();

            // Each name is parsed back to its enum value once per side; both parses resolve to the
            // same position, so the two names in a pair always come from the same array index.
            foreach (var _name in Enum.GetNames(typeof(FOSParameter)))
            {
                sbFosParams.AppendFormat("{0}:{1}{2}", GetFOSName((FOSParameter)Enum.Parse(typeof(FOSParameter), _name), "org"), GetFOSName((FOSParameter)Enum.Parse(typeof(FOSParameter), _name), pInstCd), ";");
            }

            return sbFosParams.ToString();
        }

        /// <summary>
        /// FOS 파라미터 스트링 반환
        /// </summary>
        /// <param name="fosParams"></param>
        /// <param name="pInstCd"></param>
        /// <returns></returns>
        private static string GetParamsString(Dictionary<FOSParameter, string> fosParams, string pInstCd)
        {
            // Wraps every entry of fosParams in one parameters element, naming each through
            // GetFOSName for pInstCd and placing its value in CDATA. An empty dictionary gives
            // "<parameters></parameters>", and a null one throws NullReferenceException at the
            // foreach; GetMultiFosString avoids that by writing the empty element itself. A null
            // value is formatted as empty text.
            StringBuilder sbFosParams = new StringBuilder();

            sbFosParams.Append("<parameters>");

            // A dictionary from CreateGlobalParamsDictionary holds every FOSParameter, so every
            // key name for the institution is written, empty values included.
            foreach (var key in fosParams.Keys)
            {
                sbFosParams.AppendFormat("<param key=\"{0}\"><![CDATA[{1}]]></param>", GetFOSName(key, pInstCd), fosParams[key]);
            }

            sbFosParams.Append("</parameters>");

            return sbFosParams.ToString();
        }

        /// <summary>
        /// FOS 파라미터 이름 반환
        /// </summary>
        /// <param name="pName"></param>
        /// <param name="pInstCd"></param>
        /// <returns></returns>
        private static string GetFOSName(FOSParameter pName, string pInstCd)
        {
            // Translates an enum value into the key name for one institution: "031" and "032" read
            // their own arrays, and every other code reads the default array. The index is the
            // value's position in Enum.GetValues, which sorts by numeric value, so for an enum
            // declared with ascending values it equals the declaration position. A value that is
            // not a declared member, such as a cast integer, gets index -1 and the array access
            // throws IndexOutOfRangeException; so does a member whose position lies past the end
            // of the selected array.
            string FOSParameterName = "";
            // A switch on a string compares ordinally and sends null to default, so "31", " 031"
            // or null fall back to the default names rather than failing.
            switch (pInstCd)
            {
                case "031":
                    // pName.GetType() is the enum type itself, so the three branches differ only
                    // in which array they read; the position is looked up again on every call.
                    FOSParameterName = m_FOSParamArr_031[Array.IndexOf(Enum.GetValues(pName.GetType()), pName)];
                    break;
                case "032":
                    FOSParameterName = m_FOSParamArr_032[Array.IndexOf(Enum.GetValues(pName.GetType()), pName)];
                    break;
                default:
                    FOSParameterName = m_FOSParamArr_org[Array.IndexOf(Enum.GetValues(pName.GetType()), pName)];
                    break;
            }
            return FOSParameterName;
        }

        /// <summary>
        /// 이 PC의 MAC 주소 (동작 중인 첫 네트워크 카드, 구분자 없는 16진수). 없으면 빈 문자열
        /// </summary>
        public static string getMacAddress()
        {
            // Takes the first interface, in the order GetAllNetworkInterfaces returns them, that
            // is up and is not loopback. Virtual, tunnel and wireless adapters that are up also
            // qualify, so on a machine with several adapters the result follows the operating
            // system's enumeration order and can change as adapters go up or down.
            foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up
                    && nic.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                {
                    // Returning on the first match means later qualifying adapters are never
                    // considered.
                    return nic.GetPhysicalAddress().ToString();
                }
            }
            return string.Empty;
        }

    }
}
