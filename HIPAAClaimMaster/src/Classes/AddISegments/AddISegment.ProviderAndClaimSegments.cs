/*
 * Draws claim data onto printed pages. Four AddISegment subclasses each read numbered fields from
 * Claim and write labelled rows and frames through oPrinter, moving the inherited vertical
 * position mImageHeight down as rows are drawn. Every _Paint returns true when it has nothing to
 * draw or has finished. It returns false as soon as CheckForNewPage returns true for the height it
 * asks for, before drawing the block that does not fit. SecondaryProvider and LineLevelProviders
 * keep resume indexes in fields and advance them only after a block is drawn, so calling _Paint
 * again continues with the first block not yet drawn. Codes become display text through
 * HIPAAUtilities.DictionariesMethods.RefLookUpInDict, except in CR7, which uses a local switch.
 */
using System;
using System.Drawing;
using DynamicArrayNamespace;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    // стд 2010АA 160
    internal class SecondaryProvider : AddISegment
    {
        /// <summary>
        /// Label passed to the two-argument constructor. It chooses the flags and codes below, and
        /// _Paint uses it for the block heading and for the rules that skip an empty first block.
        /// </summary>
        private readonly string _providerType;
        /// <summary>
        /// Space-separated entity codes. An entry of field 220 is taken when its code is found in
        /// this string with Contains, so one provider type can match several codes, as Service
        /// Facility does with four.
        /// </summary>
        private readonly string _strToLookFor;
        /// <summary>
        /// Each _has flag selects a group of values that is copied in the first pass of _Paint and
        /// drawn in the second. Only the two-argument constructor sets them; _hasPer is true only
        /// for Service Facility.
        /// </summary>
        private readonly bool _hasName;
        private readonly bool _hasRef;
        private readonly bool _hasPrv;
        private readonly bool _hasAddress;
        private readonly bool _hasPer;

        /// <summary>
        /// Resume cursor. X is the index of the field 220 repetition and Y is the block within it.
        /// Both move forward only after a block is drawn, so a call after a false return starts at
        /// the block that did not fit.
        /// </summary>
        private int _startPositionX;
        private int _startPositionY;

        /// <summary>
        /// Leaves the provider type, the code string and every flag at their default values.
        /// </summary>
        public SecondaryProvider(AddIform frm) : base(frm)
        {
            
        }

        /// <summary>
        /// Maps the provider label to the groups it shows and the codes it matches. A label not
        /// listed below throws ApplicationException, so callers must pass one of these exact
        /// strings.
        /// </summary>
        public SecondaryProvider(AddIform frm, string provType) : base(frm)
        {
            _providerType = provType;
            _hasPer = false;
            switch (provType)
            {
                case "Referring Provider":
                    _hasName = true;
                    _hasRef = true;
                    _hasPrv = true;
                    _hasAddress = false;
                    _strToLookFor = "DN";
                    break;
                case "Primary Care Provider":
                    _hasName = true;
                    _hasRef = true;
                    _hasPrv = true;
                    _hasAddress = false;
                    _strToLookFor = "P3";
                    break;
                case "Billing Provider":
                    _hasName = false;
                    _hasRef = true;
                    _hasPrv = false;
                    _hasAddress = false;
                    _strToLookFor = "85";
                    break;
                case "Service Facility":
                    _hasName = true;
                    _hasRef = true;
                    _hasPrv = false;
                    _hasAddress = true;
                    _hasPer = true;
                    _strToLookFor = "77 FA LI TL";
                    break;
                case "Rendering Provider":
                    _hasName = true;
                    _hasRef = true;
                    _hasPrv = true;
                    _hasAddress = false;
                    _strToLookFor = "82";
                    break;
                case "Supervising Physician":
                    _hasName = true;
                    _hasRef = true;
                    _hasPrv = false;
                    _hasAddress = false;
                    _strToLookFor = "DQ";
                    break;
                case "Attending Provider":
                    _hasName = true;
                    _hasRef = true;
                    _hasPrv = true;
                    _hasAddress = false;
                    _strToLookFor = "71";
                    break;
                case "Operating Physician":
                    _hasName = true;
                    _hasRef = true;
                    _hasPrv = false;
                    _hasAddress = false;
                    _strToLookFor = "72";
                    break;
                case "Other Physician":
                    _hasName = true;
                    _hasRef = true;
                    _hasPrv = false;
                    _hasAddress = false;
                    _strToLookFor = "73 ZZ";
                    break;
                case "Pick-up Location":
                    _hasName = false;
                    _hasRef = false;
                    _hasPrv = false;
                    _hasAddress = true;
                    _strToLookFor = "PW";
                    break;
                case "Drop-off Location":
                    _hasName = true;
                    _hasRef = false;
                    _hasPrv = false;
                    _hasAddress = true;
                    _strToLookFor = "45";
                    break;
                case "Purchased Service Provider":
                    _hasName = true;
                    _hasRef = true;
                    _hasPrv = false;
                    _hasAddress = false;
                    _strToLookFor = "QB";
                    break;
                case "Assistant Surgeon":
                    _hasName = true;
                    _hasRef = true;
                    _hasPrv = true;
                    _hasAddress = false;
                    _strToLookFor = "DD";
                    break;
                default:
                    throw new ApplicationException("No such provider's type in AddI form: " + provType);
            }
            // Both cursors start at the first repetition and the first matching entry.
            _startPositionX = 1;
            _startPositionY = 1;
        }

        /// <summary>
        /// Works in two passes. The first copies every matching entry of field 220, from
        /// _startPositionX on, into arrProvs. The second pass draws one framed block per copied
        /// entry, checking the page before each block. It returns false to stop at a page break and
        /// true when every block has been drawn or nothing matched.
        /// </summary>
        protected override bool _Paint()
        {
            // Slot layout of arrProvs: 1 is the entity code; 2–4 and 6–8 are name parts and 9 is
            // name part 1; 11–15 are address lines, city, state and zip; 16–18 come from field
            // 224; 20/21 and 23/24 are paired lists; 22 is the contact name.
            var arrProvs = new DynamicArray();
            // k counts only matching entries, so matches are packed from 1 in arrProvs whatever
            // their position j in the claim. For example, with codes DN, P3, DN under Referring
            // Provider, j=1 and j=3 are stored at k=1 and k=2.
            for (var i = _startPositionX; i <= Claim.Field(220).count; i++)
            {
                var k = 1;
                for (var j = 1; j <= Claim.Value(220, i).count; j++)
                    // если код, субъекта в него входит, есть, то сохранить все, что надо
                    if (_strToLookFor.Contains(Claim.SubValue(220, i, j).StringValue))
                    {
                        // The entity code is stored even when no other group is enabled, and it is
                        // what the second pass tests for emptiness.
                        arrProvs.SubValue(1, i, k).StringValue = Claim.SubValue(220, i, j).StringValue;
                        if (_hasName)
                        {
                            // Slot 9 takes name part 1, which is later compared with "2" to choose
                            // the organisation layout. Slots 7 and 8 hold the ID qualifier and ID
                            // that are drawn under the name.
                            arrProvs.SubValue(2, i, k).StringValue = Claim.TextValue(221, i, j, 2).StringValue;
                            arrProvs.SubValue(3, i, k).StringValue = Claim.TextValue(221, i, j, 3).StringValue;
                            arrProvs.SubValue(4, i, k).StringValue = Claim.TextValue(221, i, j, 4).StringValue;
                            arrProvs.SubValue(6, i, k).StringValue = Claim.TextValue(221, i, j, 6).StringValue;
                            arrProvs.SubValue(7, i, k).StringValue = Claim.TextValue(221, i, j, 7).StringValue;
                            arrProvs.SubValue(8, i, k).StringValue = Claim.TextValue(221, i, j, 8).StringValue;
                            arrProvs.SubValue(9, i, k).StringValue = Claim.TextValue(221, i, j, 1).StringValue;
                        }
                        if (_hasAddress)
                        {
                            // The address comes from two fields: street lines from 222, and city,
                            // state and zip from 223.
                            arrProvs.SubValue(11, i, k).StringValue = Claim.TextValue(222, i, j, 1).StringValue;
                            arrProvs.SubValue(12, i, k).StringValue = Claim.TextValue(222, i, j, 2).StringValue;
                            arrProvs.SubValue(13, i, k).StringValue = Claim.TextValue(223, i, j, 1).StringValue;
                            arrProvs.SubValue(14, i, k).StringValue = Claim.TextValue(223, i, j, 2).StringValue;
                            arrProvs.SubValue(15, i, k).StringValue = Claim.TextValue(223, i, j, 3).StringValue;
                        }
                        if (_hasPrv)
                        {
                            // All three parts of field 224 are copied, but only slot 18 is drawn,
                            // as the specialty.
                            arrProvs.SubValue(16, i, k).StringValue = Claim.TextValue(224, i, j, 1).StringValue;
                            arrProvs.SubValue(17, i, k).StringValue = Claim.TextValue(224, i, j, 2).StringValue;
                            arrProvs.SubValue(18, i, k).StringValue = Claim.TextValue(224, i, j, 3).StringValue;
                        }
                        if (_hasRef)
                            for (var l = 1; l <= Claim.SubValue(227, i, j).count; l++)
                            {
                            // Qualifiers and values are written with index -1 into slots 20 and 21
                            // in the same loop step, and the drawing pass reads them back by
                            // positions 1 to count, so each qualifier lines up with its value.
                            arrProvs.TextValue(20, i, k, -1).StringValue = Claim.TextValue(227, i, j, l).StringValue;
                                arrProvs.TextValue(21, i, k, -1).StringValue = Claim.TextValue(228, i, j, l).StringValue;
                            }
                        if (_hasPer)
                        {
                            // Contact name from field 229. The 225/226 pairs are communication
                            // qualifiers and numbers, written the same way as the ID pairs above.
                            arrProvs.SubValue(22, i, k).StringValue = Claim.SubValue(229, i, j).StringValue;
                            for (var l = 1; l <= Claim.SubValue(225, i, j).count; l++)
                            {
                            arrProvs.TextValue(23, i, k, -1).StringValue = Claim.TextValue(225, i, j, l).StringValue;
                                arrProvs.TextValue(24, i, k, -1).StringValue = Claim.TextValue(226, i, j, l).StringValue;
                            }
                        }
                        // Advanced only on a match, which keeps the packed numbering described
                        // above.
                        k++;
                    }
            }


            // No matching entry from the cursor onward, so the segment is finished.
            if (arrProvs.Field(1).count == 0)
                return true;
            for (var i = _startPositionX; i <= arrProvs.Field(1).count; i++)
            {
                // Repetitions without any matching entry are passed over, and the cursor is not
                // moved for them.
                if (!string.IsNullOrEmpty(arrProvs.Value(1, i).StringValue))
                {
                    // _startPositionY is reset to 1 after every finished repetition, so it only
                    // shortens the loop for the repetition where drawing last stopped.
                    for (var j = _startPositionY; j <= arrProvs.Value(1, i).count; j++)
                    {
                        //Проверка для того, чтобы на форму не выгружался пустой оператор 
                        if (j == 1 && i == 1)
                            switch (_providerType)
                            {
                                // For Referring Provider without a specialty, the first block is
                                // skipped with continue. On HCFA1500 it is skipped when it has no
                                // additional IDs. On CMS1500 it is skipped when it has fewer than
                                // two IDs and no contact name. A skipped block does not move
                                // _startPositionY.
                                case "Referring Provider":
                                    if (string.IsNullOrEmpty(arrProvs.SubValue(18, 1, 1).StringValue))
                                        switch (addIform.StrFormToPrint.ToUpper())
                                        {
                                            case "HCFA1500":
                                                if (arrProvs.SubValue(20, 1, 1).count < 1)
                                                    continue;
                                                break;
                                            case "CMS1500":
                                                if (arrProvs.SubValue(20, 1, 1).count < 2 && string.IsNullOrEmpty(arrProvs.SubValue(22, 1, 1).StringValue))
                                                    continue;
                                                break;
                                        }
                                    break;
                                // Service Facility uses the same two form rules, but without the
                                // specialty condition.
                                case "Service Facility":
                                    switch (addIform.StrFormToPrint.ToUpper())
                                    {
                                        case "HCFA1500":
                                            if (arrProvs.SubValue(20, 1, 1).count < 1)
                                                continue;
                                            break;
                                        case "CMS1500":
                                            if (arrProvs.SubValue(20, 1, 1).count < 2 && string.IsNullOrEmpty(arrProvs.SubValue(22, 1, 1).StringValue))
                                                continue;
                                            break;
                                    }
                                    break;
                                // Except on UB92 and UB04 forms, the first Rendering Provider
                                // block is skipped when both its first additional ID and its
                                // primary ID are empty.
                                case "Rendering Provider":
                                    if ((addIform.StrFormToPrint.ToUpper() != "UB92") && (addIform.StrFormToPrint.ToUpper() != "UB04"))
                                        if (string.IsNullOrEmpty(arrProvs.SubValue(20, 1, 1).StringValue))
                                            if (string.IsNullOrEmpty(arrProvs.SubValue(8, 1, 1).StringValue))
                                                continue;
                                    break;
                            }
                        
                        //Отступ от предыдущего блока

                        if(mImageHeight > 10)
                        {
                            // Leaves a 10-unit gap above every block except one that starts at the
                            // very top of the page.
                            mImageHeight += 10;
                        }


                        // This is an estimate of the block height, used to decide on a page break
                        // before any drawing. The base is 15, plus 10 for an address, plus 5 for
                        // each row of additional IDs, plus 5 for a specialty, plus 5 for each
                        // contact row. IDs go two per row, so 3 IDs add 10 and 4 IDs add 10.
                        var mFontLocation = 15;
                        if (_hasAddress)
                            if (!string.IsNullOrEmpty(arrProvs.SubValue(11, i, j).StringValue))
                                mFontLocation = mFontLocation + 10;
                        if (_hasRef)
                            if (arrProvs.SubValue(20, i, j).count > 0)
                                mFontLocation = mFontLocation + (arrProvs.SubValue(20, i, j).count + 1) / 2 * 5;
                        if (_hasPrv)
                            if (arrProvs.SubValue(18, i, j).count > 0)
                                mFontLocation = mFontLocation + 5;
                        if (_hasPer)
                        {
                            if (!string.IsNullOrEmpty(arrProvs.SubValue(22, i, j).StringValue))
                                mFontLocation = mFontLocation + 5;
                            if (!string.IsNullOrEmpty(arrProvs.SubValue(23, i, j).StringValue))
                                mFontLocation = mFontLocation + 5;
                        }

                        // Returns before anything of this block is drawn. _startPositionY still
                        // points at this block, so the next call begins with it.
                        if (CheckForNewPage(mFontLocation))
                            return false;
                        var oTrTyp = "";
                        if (_providerType == "Service Facility")
                        {
                            // For Service Facility the heading is the FacilityTypeCode text of the
                            // entity code rather than the provider label.
                            oTrTyp = HIPAAUtilities.DictionariesMethods.RefLookUpInDict(Dictionaries.FacilityTypeCode, arrProvs.SubValue(1, i, j).StringValue);
                        }
                        else
                        {
                            oTrTyp = _providerType;
                        }

                        // Billing Provider always gets the Other Payer's prefix, whatever the
                        // repetition. Other types get a payer number only from the second
                        // repetition on; for example, i=2 with Rendering Provider gives "Payer
                        // Number 2's Rendering Provider".
                        if (i > 1 && _providerType != "Billing Provider")
                        {
                            oTrTyp = "Payer Number " + i + "'s " + oTrTyp;
                        }
                        else if (_providerType == "Billing Provider")
                        {
                            oTrTyp = "Other Payer's " + oTrTyp;
                        }

                        //Вывод заголовка (Тип отправителя)
                        oPrinter.DrawString(oTrTyp, HeaderFont, Brushes.Black, 8, mImageHeight);

                        // mFirstHeight is the top of the frame. It sits below the heading, so the
                        // heading stays outside the rectangle drawn at the end.
                        mImageHeight += 5;
                        var mFirstHeight = mImageHeight;
                        // The full name is drawn only for the first repetition. Later repetitions
                        // show only whether name part 1 marks a person or a non-person.
                        if (_hasName)
                        {
							//Проверка для выгрузки оператора (только первый оператор)
                            if (i == 1)
                            {
                                // Name part 1 equal to "2" selects the single organisation-name
                                // row. Any other value selects last, first, middle and suffix.
                                if (arrProvs.SubValue(9, i, j).StringValue == "2")
                                {
                                    oPrinter.DrawString("Organization Name:", LabelFont, PaintBrush, 8, mImageHeight);
                                    oPrinter.DrawString(arrProvs.SubValue(2, i, j).StringValue, DataFont, Brushes.Black, 40, mImageHeight);
                                }
                                else
                                {
                                    oPrinter.DrawString("Last:", LabelFont, PaintBrush, 8, mImageHeight);
                                    var lastname = arrProvs.SubValue(2, i, j).StringValue;
                                    oPrinter.DrawString(lastname, DataFont, Brushes.Black, 16, mImageHeight);

                                    // A last name longer than 22 characters pushes first, middle
                                    // and suffix to a second row. First then starts at x 8 instead
                                    // of x 60, while middle and suffix stay at x 130 and x 180.
                                    var leftOffset = 60; // default value when single row
                                    if (lastname.Length > 22)
                                    {
                                        mImageHeight += 5;
                                        leftOffset = 8;
                                    }

                                    // The labels are nested: Middle appears only when First is
                                    // present, and Suffix only when Middle is present. The three
                                    // values below are drawn at their fixed positions either way.
                                    if (!string.IsNullOrEmpty(arrProvs.SubValue(3, i, j).StringValue))
                                    {
                                        oPrinter.DrawString("First:", LabelFont, PaintBrush, leftOffset, mImageHeight);
                                        if (!string.IsNullOrEmpty(arrProvs.SubValue(4, i, j).StringValue))
                                        {
                                            oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 130, mImageHeight);
                                            if (!string.IsNullOrEmpty(arrProvs.SubValue(6, i, j).StringValue))
                                                oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, mImageHeight);
                                        }
                                    }

                                    oPrinter.DrawString(arrProvs.SubValue(3, i, j).StringValue, DataFont, Brushes.Black, leftOffset + 8, mImageHeight);
                                    oPrinter.DrawString(arrProvs.SubValue(4, i, j).StringValue, DataFont, Brushes.Black, 142, mImageHeight);
                                    oPrinter.DrawString(arrProvs.SubValue(6, i, j).StringValue, DataFont, Brushes.Black, 190, mImageHeight);
                                }

                            }
                            else
                            {
                                oPrinter.DrawString(arrProvs.SubValue(9, i, j).StringValue == "2" ? "Non-Person" : "Person", LabelFont, PaintBrush, 8, mImageHeight);
                            }

                            // One row is added after the name, whichever layout was used.
                            mImageHeight += 5;
                        }


                        //Вывод адреса 
                        if (_hasAddress)
                        {
							//проверка адреса
                            if (!string.IsNullOrEmpty(arrProvs.SubValue(11, i, j).StringValue))
                            {
                                oPrinter.DrawString("Address:", LabelFont, PaintBrush, 8, mImageHeight);
                                // Both street lines share one row, joined by four spaces.
                                oPrinter.DrawString(arrProvs.SubValue(11, i, j).StringValue + "    " + arrProvs.SubValue(12, i, j).StringValue, DataFont, Brushes.Black, 25, mImageHeight);
                                mImageHeight += 5;
                            }
							//Проверка городского адреса
                            if (!string.IsNullOrEmpty(arrProvs.SubValue(13, i, j).StringValue))
                            {
                                oPrinter.DrawString("City:", LabelFont, PaintBrush, 8, mImageHeight);
                                oPrinter.DrawString("State", LabelFont, PaintBrush, 70, mImageHeight);
                                oPrinter.DrawString("Zip", LabelFont, PaintBrush, 110, mImageHeight);
                                oPrinter.DrawString(arrProvs.SubValue(13, i, j).StringValue, DataFont, Brushes.Black, 25, mImageHeight);
                                oPrinter.DrawString(arrProvs.SubValue(14, i, j).StringValue, DataFont, Brushes.Black, 80, mImageHeight);
                                oPrinter.DrawString(arrProvs.SubValue(15, i, j).StringValue, DataFont, Brushes.Black, 120, mImageHeight);
                                mImageHeight += 5;
                            }
                        }
						//Вывод идентификатора
                        if (!string.IsNullOrEmpty(arrProvs.SubValue(7, i, j).StringValue))
                        {
                            // Primary ID. The qualifier in slot 7 is turned into a label through
                            // IDCode, and the ID in slot 8 is drawn at x 70. These slots are
                            // filled only when _hasName is set.
                            oPrinter.DrawString(
                                HIPAAUtilities.DictionariesMethods.RefLookUpInDict(
                                    Dictionaries.IDCode,
                                    arrProvs.SubValue(7, i, j).StringValue
                                )
                                , LabelFont, PaintBrush, 8, mImageHeight);
                            oPrinter.DrawString(arrProvs.SubValue(8, i, j).StringValue, DataFont, Brushes.Black, 70, mImageHeight);

                            mImageHeight += 5;
                        }

                        //Вывод дополнительных идентификаторов
                        if (_hasRef)
                        {
                            // Additional IDs go two per row. Odd positions use x 8/65 and even
                            // positions use x 108/165, and the row advances after each even
                            // position. For example, position 1 gives (1+1)%2 = 0, so x 8;
                            // position 2 gives 1, so x 108 followed by a new row.
                            var mSecondPositionafter = 1;
                            while (mSecondPositionafter <= arrProvs.SubValue(20, i, j).count)
                            {
                                oPrinter.DrawString(
                                    HIPAAUtilities.DictionariesMethods.RefLookUpInDict(
                                        Dictionaries.REFCode,
                                        arrProvs.TextValue(20, i, j, mSecondPositionafter).StringValue
                                    )
                                    , LabelFont, PaintBrush, 8 + (mSecondPositionafter + 1) % 2 * 100, mImageHeight);
                                oPrinter.DrawString(arrProvs.TextValue(21, i, j, mSecondPositionafter).StringValue, DataFont, Brushes.Black, 65 + (mSecondPositionafter + 1) % 2 * 100, mImageHeight);

                                // разделение текста
                                if ((mSecondPositionafter + 1) % 2 == 1)
                                    mImageHeight += 5;

                                mSecondPositionafter++;
                            }

                            // After the loop the counter is count+1. An even counter means an odd
                            // number of IDs, which leaves a half-filled row that this closes. For
                            // example, 3 IDs end at 4 and add 5. Zero IDs end at 1 and 2 IDs end
                            // at 3, so neither adds anything.
                            if ((mSecondPositionafter % 2 == 0) && (mSecondPositionafter > 0))
                                mImageHeight += 5;
                        }

                        // Вывод специальности провайдера
                        if (_hasPrv)
                        {
                            // Only the third part of field 224 is shown as the specialty.
                            if (!string.IsNullOrEmpty(arrProvs.SubValue(18, i, j).StringValue))
                            {
                                oPrinter.DrawString("Provider's Specialty:", LabelFont, PaintBrush, 8, mImageHeight);
                                oPrinter.DrawString(arrProvs.SubValue(18, i, j).StringValue, DataFont, Brushes.Black, 65, mImageHeight);
                                mImageHeight += 5;
                            }
                        }

                        if (_hasPer)
                        {
                            // The contact row and the communication row are each drawn only when
                            // their own value is present.
                            if (!string.IsNullOrEmpty(arrProvs.SubValue(22, i, j).StringValue) || !string.IsNullOrEmpty(arrProvs.SubValue(23, i, j).StringValue))
                            {
                                if (!string.IsNullOrEmpty(arrProvs.SubValue(22, i, j).StringValue))
                                {
                                    oPrinter.DrawString("Provider's Contact Name:", LabelFont, PaintBrush, 8, mImageHeight);
                                    oPrinter.DrawString(arrProvs.SubValue(22, i, j).StringValue, DataFont, Brushes.Black, 58, mImageHeight);
                                    mImageHeight += 5;
                                }

                                if (!string.IsNullOrEmpty(arrProvs.SubValue(23, i, j).StringValue))
                                {
                                    // Entries are spaced 50 units apart on one row, using x = 8 +
                                    // (k-1)%4*50 for the label and 22 units further for the value.
                                    // For example, k=2 puts the label at 58 and the value at 80.
                                    // The row advances once after the loop.
                                    for (var k = 1; k <= arrProvs.SubValue(23, i, j).count; k++)
                                    {
                                        oPrinter.DrawString(
                                            HIPAAUtilities.DictionariesMethods.RefLookUpInDict(
                                                Dictionaries.CommCode,
                                                arrProvs.TextValue(23, i, j, k).StringValue
                                            )
                                            , LabelFont, PaintBrush, 8 + (k - 1) % 4 * 50, mImageHeight);
                                        // Only values with the TE qualifier are formatted with
                                        // StringFunc.Phone; others are drawn as stored.
                                        oPrinter.DrawString(
                                            arrProvs.TextValue(23, i, j, k).StringValue == "TE"
                                                ? HIPAAUtilities.StringFunc.Phone(arrProvs.TextValue(24, i, j, k).StringValue)
                                                : arrProvs.TextValue(24, i, j, k).StringValue
                                            , DataFont, Brushes.Black, 30 + (k - 1) % 4 * 50, mImageHeight);
                                    }

                                    mImageHeight += 5;
                                }
                            }
                        }
						//Вывод кадра
                        if (mImageHeight > mFirstHeight)
                            oPrinter.DrawRectangle(DrawPen, 5, mFirstHeight, 195, mImageHeight - mFirstHeight);
                        // Marks the next block as the resume point, but only once this block is
                        // fully drawn.
                        _startPositionY = j + 1;
                    }
                    // After all blocks of a repetition are drawn, the cursor moves to the next
                    // repetition and starts again at its first block.
                    _startPositionX = i + 1;
                    _startPositionY = 1;
                }
            }

            // Every block from the cursor onward has been drawn or skipped.
            return true;
        }
    }

    // 2300-2320 2330 
    internal class LineLevelProviders : AddISegment
    {
        /// <summary>
        /// Service line to resume from. _startSubPosition is the provider entry within that line,
        /// and both move forward only after something is drawn.
        /// </summary>
        private int _startPosition;
        private int _startSubPosition;
        /// <summary>
        /// _hasHeader keeps the section heading to one appearance across repeated calls. drawnLine
        /// holds the line whose "Line:" label was already drawn before a page break, so the label
        /// is not drawn again when that line's side frame is finished on the next page.
        /// </summary>
        private bool _hasHeader;
        private int drawnLine;

        /// <summary>
        /// Both cursors start at 1. _hasHeader starts false and drawnLine starts at 0, which
        /// matches no line number in the 1-based loop.
        /// </summary>
        public LineLevelProviders(AddIform frm)
            : base(frm)
        {
            _startPosition = 1;
            _startSubPosition = 1;
        }

        /// <summary>
        /// For each service line up to addIform.LineCount, draws one framed block per entry of
        /// field 346 inside a left column that is labelled with the line number. It returns false
        /// at a page break, keeping the line and entry cursors, and true once every line is done.
        /// </summary>
        protected override bool _Paint()
        {
            // Without any line-level provider data the segment draws nothing, not even the
            // heading.
            if (string.IsNullOrEmpty(Claim.Field(346).StringValue))
                return true;
            // This 30-unit check runs on every call, including calls that resume after an earlier
            // page break.
            if (CheckForNewPage(30))
                return false;
            
            //Вывод заголовка
            if (!_hasHeader)
            {

                // Spacing above the heading, which is drawn on the first call only.
                mImageHeight += 5;

                oPrinter.DrawString("Line Level Provider and Other Payer's Authorization Information", HeaderFont, Brushes.Black, 10, mImageHeight);
                mImageHeight += 5;
                _hasHeader = true;
            }

            // The loop is bounded by the form's line count, not by the number of repetitions in
            // field 346.
            for (var i = _startPosition; i <= addIform.LineCount; i++)
            {
                // Lines without provider entries are passed over without moving the cursor.
                if (!string.IsNullOrEmpty(Claim.Value(346, i).StringValue))
                {

                    // Requires room for at least one entry before opening the line's left column.
                    if (CheckForNewPage(25))
                        return false;

                    // mTopLine is the top of the left column. Its frame spans every entry of this
                    // line that is drawn on the current page.
                    var mTopLine = mImageHeight;

                    for (var j = _startSubPosition; j <= Claim.Value(346, i).count; j++)
                    {
                        var mFirstHeight = mImageHeight;
                        // On a break in the middle of a line, the left column is closed at the
                        // current height and labelled. drawnLine records the line, and the method
                        // returns with _startSubPosition still on this entry.
                        if (CheckForNewPage(25))
                        {
                            oPrinter.DrawString("Line:", LabelFont, PaintBrush, 6, mTopLine);
                            oPrinter.DrawRectangle(DrawPen, 5, mTopLine, 14, mFirstHeight - mTopLine);
                            oPrinter.DrawString(i.ToString(), DataFont, Brushes.Black, 13, mTopLine);
                            drawnLine = i;
                            return false;
                        }
                        // The label is the ProviderCode text of part 1. The name is parts 4, 5, 3
                        // and 7 joined with spaces and trimmed, and each piece that
                        // StringFunc.Split returns for width 65 takes its own row.
                        oPrinter.DrawString(HIPAAUtilities.DictionariesMethods.RefLookUpInDict(Dictionaries.ProviderCode, (string)Claim.TextValue(346, i, j, 1)), LabelFont, PaintBrush, 20, mImageHeight);
                        var tmpStr = HIPAAUtilities.StringFunc.Split((Claim.TextValue(346, i, j, 4).StringValue + " " + Claim.TextValue(346, i, j, 5).StringValue + " " + Claim.TextValue(346, i, j, 3).StringValue + " " + Claim.TextValue(346, i, j, 7).StringValue).Trim(), 65);
                        foreach (var str in tmpStr)
                        {
                            oPrinter.DrawString(str, DataFont, Brushes.Black, 75, mImageHeight);
                            mImageHeight += 5;
                        }
                        // The ID row appears only when part 9 has a value, and part 8 is looked up
                        // as its qualifier.
                        if (!string.IsNullOrEmpty((string)Claim.TextValue(346, i, j, 9)))
                        {
                            oPrinter.DrawString(HIPAAUtilities.DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode, (string)Claim.TextValue(346, i, j, 8)), LabelFont, PaintBrush, 20, mImageHeight);
                            oPrinter.DrawString((string)Claim.TextValue(346, i, j, 9), DataFont, Brushes.Black, 75, mImageHeight);
                            mImageHeight += 5;
                        }

                        if (!string.IsNullOrEmpty(Claim.SubValue(347, i, j).StringValue))
                        {
                            oPrinter.DrawString("Address", LabelFont, PaintBrush, 20, mImageHeight);
                            // The TM separators inside the address value are replaced with spaces
                            // so all parts print on one row.
                            oPrinter.DrawString(Claim.SubValue(347, i, j).StringValue.Replace(HIPAAUtilities.Unidata.TM, " "), DataFont, Brushes.Black, 75, mImageHeight);
                            mImageHeight += 5;
                            // The city, state and zip row is checked only inside the address
                            // branch, so it never appears without an address.
                            if (!string.IsNullOrEmpty(Claim.SubValue(348, i, j).StringValue))
                            {
                                oPrinter.DrawString("City", LabelFont, PaintBrush, 20, mImageHeight);
                                oPrinter.DrawString((string)Claim.TextValue(348, i, j, 1), DataFont, Brushes.Black, 75, mImageHeight);
                                oPrinter.DrawString("State", LabelFont, PaintBrush, 110, mImageHeight);
                                oPrinter.DrawString((string)Claim.TextValue(348, i, j, 2), DataFont, Brushes.Black, 120, mImageHeight);
                                oPrinter.DrawString("Zip", LabelFont, PaintBrush, 130, mImageHeight);
                                // The zip goes through StringFunc.Zip before printing.
                                oPrinter.DrawString(HIPAAUtilities.StringFunc.Zip((string)Claim.TextValue(348, i, j, 3)), DataFont, Brushes.Black, 137, mImageHeight);
                                mImageHeight += 5;
                            }
                        }
                        if (!string.IsNullOrEmpty(Claim.SubValue(349, i, j).StringValue))
                        {
                            // The specialty printed is part 3 of field 349.
                            oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 20, mImageHeight);
                            oPrinter.DrawString((string)Claim.TextValue(349, i, j, 3), DataFont, Brushes.Black, 75, mImageHeight);
                            mImageHeight += 5;
                        }
                        if (!string.IsNullOrEmpty(Claim.SubValue(350, i, j).StringValue))
                        {
                            // After splitting on TM, element 1 is the contact name and the
                            // elements from 2 form qualifier/number pairs. For example, a length
                            // of 6 gives pairs (2,3) and (4,5). With a length of 5 only (2,3) is
                            // drawn, because k must stay at or below 3.
                            var tmpArr = Claim.SubValue(350, i, j).StringValue.Split(Convert.ToChar(HIPAAUtilities.Unidata.TM));
                            if (tmpArr.Length > 1)
                            {
                                oPrinter.DrawString("Contact", LabelFont, PaintBrush, 20, mImageHeight);
                                oPrinter.DrawString(tmpArr[1], DataFont, Brushes.Black, 75, mImageHeight);
                                mImageHeight += 5;
                                for (var k = 2; k <= tmpArr.Length - 2; k += 2)
                                {
                                    oPrinter.DrawString(HIPAAUtilities.DictionariesMethods.RefLookUpInDict(Dictionaries.CommCode, tmpArr[k]), LabelFont, PaintBrush, 20, mImageHeight);
                                    // Every number in this list is passed through
                                    // StringFunc.Phone, whatever its qualifier.
                                    oPrinter.DrawString(HIPAAUtilities.StringFunc.Phone(tmpArr[k + 1]), DataFont, Brushes.Black, 75, mImageHeight);
                                    mImageHeight += 5;
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(Claim.SubValue(351, i, j).StringValue))
                        {
                            for (var k = 1; k <= Claim.SubValue(351, i, j).count; k++)
                            {
                                // Each reference entry is split on the character with code 250.
                                // Element 0 is the qualifier, element 1 the value, and element 4,
                                // when present, the other payer ID drawn at x 140.
                                var tmpArr = Claim.TextValue(351, i, j, k).StringValue.Split(Convert.ToChar(250));
                                if (tmpArr.Length != 0)
                                {
                                    oPrinter.DrawString(HIPAAUtilities.DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, tmpArr[0]), LabelFont, PaintBrush, 20, mImageHeight);
                                    if (tmpArr.Length > 1)
                                        oPrinter.DrawString(tmpArr[1], DataFont, Brushes.Black, 75, mImageHeight);
                                    if (tmpArr.Length > 4)
                                    {
                                        oPrinter.DrawString("for other payer ID", LabelFont, PaintBrush, 100, mImageHeight);
                                        oPrinter.DrawString(tmpArr[4], DataFont, Brushes.Black, 140, mImageHeight);
                                    }
                                    mImageHeight += 5;
                                }
                            }
                        }
                        // The entry frame starts at x 19, just right of the left column, and spans
                        // the full width that is left.
                        oPrinter.DrawRectangle(DrawPen, 19, mFirstHeight, 181, mImageHeight - mFirstHeight);
                        // This entry is fully drawn, so a later call resumes at the next one.
                        _startSubPosition = j + 1;
                    }
                    // Closes the left column for the part of the line drawn on this page. The
                    // "Line:" label is drawn here unless it was already drawn for this line before
                    // a page break.
                    if (mTopLine < mImageHeight)
                    {
                        oPrinter.DrawRectangle(DrawPen, 5, mTopLine, 14, mImageHeight - mTopLine);
                        if (drawnLine != i)
                        {
                            oPrinter.DrawString("Line:", LabelFont, PaintBrush, 6, mTopLine);
                            oPrinter.DrawString(i.ToString(), DataFont, Brushes.Black, 13, mTopLine);
                        }
                    }
                    // The line is finished, so the cursor moves to the next line and starts at its
                    // first entry.
                    _startPosition = i + 1;
                    _startSubPosition = 1;
                }
            }
            // Every service line has been drawn.
            return true;
        }
    }

    /// <summary>
    /// Prints the claim delay reason from field 121, as a heading and one framed row, only when the
    /// field has a value. The frame covers only the value row, not the heading.
    /// </summary>
    internal class CLM : AddISegment
    {
        //Инициализация функции
        public CLM(AddIform frm)
            : base(frm)
        {
        }

        /// <summary>
        /// Asks for 20 units, enough for the gap, the heading and the single row. There is no
        /// resume state, so a false return repeats the whole block on the next call.
        /// </summary>
        protected override bool _Paint()
        {
            //Если кода причины задержки нет, функция заканчивается
            if (string.IsNullOrEmpty(Claim.Field(121).StringValue))
                return true;

            //Ожидание проверки отталкиваясь от высоты изображения
            if (CheckForNewPage(20))
                return false;

            //Проверка верха формы, общей высоты формы
            if (mImageHeight > 10)
            {
                // The 10-unit gap is added only when the block does not start at the top of the
                // page.
                mImageHeight += 10;
            }

            //Вывод заголовка (Причина задержки)
            oPrinter.DrawString("Claim Delay Reason Code:", HeaderFont, Brushes.Black, 8, mImageHeight);

            // Moves below the heading so that the label and value share the framed row.
            mImageHeight += 5;
            
            //Вывод тега
            oPrinter.DrawString("Delay Reason Code: ", LabelFont, PaintBrush, 8, mImageHeight);

            //Вывод значения
            oPrinter.DrawString(HIPAAUtilities.DictionariesMethods.RefLookUpInDict(Dictionaries.DelayReasonCode, Claim.Field(121).StringValue), DataFont, Brushes.Black, 45, mImageHeight);
            
            //Обрамление 
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);

            // Moves past the framed row so that the next segment starts below it.
            mImageHeight += 5;

            return true;
        }
    }

    // стд 2010AA CR7 p.281
    //Функции, отвечающие за сегмент о системе заботы о здоровье дома 
    internal class CR7 : AddISegment
    {
        //Инициализация функции
        public CR7(AddIform frm)
            : base(frm)
        {
        }

        /// <summary>
        /// Prints one framed row from field 143. Value 1 is the discipline code, shown through the
        /// local switch, and values 2 and 3 are the visits rendered and projected, printed as
        /// stored. A code not listed in the switch prints an empty discipline.
        /// </summary>
        protected override bool _Paint()
        {
            //Если значений плана домашнего ухода нет, функция заканчивается
            if (Claim.Field(143).count == 0)
                return true;

            //Ожидание проверки отталкиваясь от высоты изображения
            if (CheckForNewPage(20))
                return false;

            //Проверка верха формы, общей высоты формы
            if (mImageHeight > 10)
                mImageHeight += 10;

            //Вывод заголовка для CR7
            oPrinter.DrawString("Home Health Care Plan:", HeaderFont, Brushes.Black, 8, mImageHeight);
            // Labels and values share the single row that follows the heading.
            mImageHeight += 5;

            //Вывод тегов
            oPrinter.DrawString("Discipline Type: ", LabelFont, PaintBrush, 8, mImageHeight);
            // The label positions at 90 and 155 pair with the value positions 124 and 190 below.
            oPrinter.DrawString("Total Visits Rendered: ", LabelFont, PaintBrush, 90, mImageHeight);
            oPrinter.DrawString("Total Visits Projected: ", LabelFont, PaintBrush, 155, mImageHeight);
 
            //Преобразование и вывод полученных значений CR7
            var mOut = "";
            // Only the first value of field 143 is mapped to text.
            switch (Claim.Value(143, 1).StringValue)
            {
                case "AI": mOut = "Home Health Aide"; break;
                case "MS": mOut = "Medical Social Worker"; break;
                case "OT": mOut = "Occupational Therapy"; break;
                case "PT": mOut = "Physical Therapy"; break;
                case "SN": mOut = "Skilled Nursing"; break;
                case "ST": mOut = "Speech Therapy"; break;
            }
            
            oPrinter.DrawString(mOut, DataFont, Brushes.Black, 35, mImageHeight);
            // The visit counts are printed exactly as stored, with no formatting.
            oPrinter.DrawString(Claim.Value(143, 2).StringValue, DataFont, Brushes.Black, 124, mImageHeight);
            oPrinter.DrawString(Claim.Value(143, 3).StringValue, DataFont, Brushes.Black, 190, mImageHeight);

            //Обрамление 
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);

            //Переменная, отвечающая за высоту изображения, увеличивается на 5px
            mImageHeight += 5;
            // There are no cursors, so the block is either drawn in full or not drawn at all.
            return true;
        }
    }
}
