-- SQLite_Park_DB.db: the database of the install-free mode ([Database] SQLType=2), beside the executables.
-- ./run.sh creates it from this file when it is absent. Every table and view that the code's SQL reads or
-- writes, with the columns the code uses. Ids fill themselves; dates are text 'yyyy-MM-dd HH:mm:ss'
-- (the form the code writes and compares); the money of a record is 0 until set, as the code sums
-- nowPayMoney+prePayMoney of records that set only one of them. What SQLite lacks of the code's T-SQL is supplied by
-- Park_common.unit.SQLiteHelper.

create table Sys_Park_Area (
    id integer primary key autoincrement,
    parkName text, parkNumber bigint, parkLevel int,
    allTotalCount int, allFixCount int, allTempCount int, ChargeStandardId int
);

create table Sys_Park_ArrearsList (
    id integer primary key autoincrement,
    orderNumber text, parkInOutOrder text, plateNumber text, plateColor text, personName text,
    authType int, chargeStandardId int, inWay int, arrearsType int, orderState int, arrearMoney decimal(18,2),
    inTime text, inParkControlName text, inParkControlNumber int, inParkControlImageName text,
    outTime text, outParkControlName text, outParkControlNumber int, outParkControlImageName text,
    parkHourMinutes int, parkHourStr text, payTime text, payRemark text, createTime text
);

create table Sys_Park_AuthGroup (
    id integer primary key autoincrement,
    aName text, aOrder int, isDel int, upload_yun int
);

create table Sys_Park_AuthGroup_Control (
    id integer primary key autoincrement,
    groupId int, controlId int
);

create table Sys_Park_BalanceRecords (
    id integer primary key autoincrement,
    plateNumber text, inTime text, outTime text, outControlName text, outControlUser text,
    beforeBalance decimal(18,2), useBalance decimal(18,2), afterBalance decimal(18,2), createTime text
);

create table Sys_Park_BalanceRecords2 (
    id integer primary key autoincrement,
    plateNumber text, inTime text, outTime text, outControlName text, outControlUser text,
    beforeBalance decimal(18,2), useBalance decimal(18,2), afterBalance decimal(18,2), createTime text
);

create table Sys_Park_BlackPlate (
    id integer primary key autoincrement,
    plateNumber text, beginTime text, endTime text, remark text, black_uuid text,
    createName text, createTime text, isDel int, upload_yun int, upload_yun2 int
);

create table Sys_Park_BrakeOpLog (
    id integer primary key autoincrement,
    controlIOType int, controlName text, breakType text, createTime text, createName text, remark text,
    imgUrl text, openAuto int, IOstate int, IOStr text, plateNumber text, upload_yun int, upload_yun2 int
);

create table Sys_Park_Card (
    id integer primary key autoincrement,
    cardNumber text, cardType int, balance decimal(18,2)
);

create table Sys_Park_CardBalanceRecords (
    id integer primary key autoincrement,
    cardNumber text, cardType int, plateNumber text, inTime text, outTime text, outControlName text, outControlUser text,
    beforeBalance decimal(18,2), useBalance decimal(18,2), afterBalance decimal(18,2), createTime text
);

create table Sys_Park_CarDetail_ChargeStandard (
    id integer primary key autoincrement,
    title text, ChargeStandardId int, plateColor text, plateType text, tailPlateColor text, tailPlateType text,
    vehicleType text, vehicleTypeBySide text, vehicleColor text, vehicleBand text, vehicleDG text,
    axleType text, axleTypeNew text, axleCount int, axleCount2 int, axleDist int, axleDist2 int,
    wheelCount int, wheelCount2 int, vehicleLengthMeter decimal(18,2), vehicleLengthMeter2 decimal(18,2),
    vehicleCarriageLength decimal(18,2), vehicleCarriageLength2 decimal(18,2)
);

create table Sys_Park_CarDetailPlates (
    id integer primary key autoincrement,
    passID text, plateNumber text, plateColor int, axleCount int, vehicleLengthMeter decimal(18,2),
    chargeStandardId int, headImg text, sideImg text, tailImg text, createTime text
);

create table Sys_Park_CarDetailRecords (
    id integer primary key autoincrement,
    passID text, camId text, controlId int, passTime text, sendStamp text, plateNumber text, plateColor int, plateType text,
    plateImg text, rect text, tailPlateNo text, tailPlateColor int, tailPlateType text, tailRect text, tailSnapTime text,
    faceSnapTime text, vehicleEnterTime text, vehicleExitTime text, vehicleType text, vehicleTypeBySide int,
    vehicleColor text, vehicleBand text, vehicleDG text, vehicleLengthMeter decimal(18,2), vehicleCarriageLength text,
    axleType text, axleTypeNew text, axleCount int, axleDist int, wheelCount int, headImg text, sideImg text, tailImg text
);

create table Sys_Park_ChargeStandard (
    id integer primary key autoincrement,
    cName text, chargeType int, plateType int, IsFreeDiscount int, moreDayOpen int,
    fileUrl text, shortcut text, isDel int, upload_yun2 int
);

create table Sys_Park_ChargeStandard_Detail (
    id integer primary key autoincrement,
    chargeStandardId int, chargeType int, cName text, cValue text
);

create table Sys_Park_ChargeStandard_holiday (
    id integer primary key autoincrement,
    chargeStandardId int, hType int, week1 int, week2 int, week3 int, week4 int, week5 int, week6 int, week7 int
);

create table Sys_Park_ChargeStandard_holidayTimes (
    id integer primary key autoincrement,
    holidayId int, beginTime text, endTime text
);

create table Sys_Park_CheckBfLog (
    id integer primary key autoincrement,
    plateNumber text, controlName text, controlNumber int, inParkTime text, checkTime text, checkState int,
    coalType text, plateImgUrl text, topCarImgUrl text, remark text
);

-- Key/value rows. cType 1: vehicle authorisation types (V_Park_AuthType, id = cCode); the other lookups
-- below use cType 2-7 (5: the camera types the booth connects, 6: the screen chip types its code tests);
-- 10000 and 50000-51000: values the code keeps by id or by name.
create table Sys_Park_Common (
    id integer primary key autoincrement,
    cType int, cCode int, cCodeType int, cName text, cValue text, cValue2 text, cRemark text, cOrder int,
    isDel int, upload_yun int, upload_yun2 int
);

create table Sys_Park_Control (
    id integer primary key autoincrement,
    cName text, cNumber bigint, cNumber2 bigint, outNumber int, controlAddress int, cIOType int, cParkType int,
    cParkAreaId int, ChargeStandardId int, computerName text, controlType int, gateType int,
    cCameraIP text, cCameraPort int, cCameraUserName text, cCameraPassWord text, cCameraType int, cCameraDetailType int,
    cCameraState int, cameraByCencryption int, IsEncryption int, viewControlId int, zsc3 int,
    cPanelType int, smallPanelType int, panelIPAddress text, panelPort int, cLedType int, small_cLedType int,
    cLEDRelation int, cVoiceType int, longShow int, ledId int, isDefaultSend int,
    monitorIP text, monitorPort int, monitorUserName text, monitorPassWord text, videoLoadType int, videoRtspUrl text,
    etcIP text, etcPort int, etcMac text, etcTxPower int, etcPLLChannelID int,
    third_str1 text, third_str2 text, third_str3 text, Longitude text, Latitude text,
    qrCodeUrl text, qrCodeUrl2 text, isDel int, upload_yun int, upload_yun2 int
);

create table Sys_Park_Control_GreenLed (
    id integer primary key autoincrement,
    controlId int, deviceType int, ip text, port int, ledrowCount int, showTitle int, title text
);

create table Sys_Park_Control_Led (
    id integer primary key autoincrement,
    ledType int, ioType int, isDefault int,
    text1 text, text2 text, text3 text, text4 text, text5 text, text6 text, text7 text, text8 text,
    color1 text, color2 text, color3 text, color4 text, color5 text, color6 text, color7 text, color8 text,
    disMode1 text, disMode2 text, disMode3 text, disMode4 text, disMode5 text,
    showTime1 int, showTime2 int, showTime3 int, showTime4 int, showTime5 int
);

create table Sys_Park_Control_Other (
    id integer primary key autoincrement,
    controlId int, device1State int, device2State int, device2StateAfter int, waitTime int,
    breakCount int, openLCD int, openLCD2 int, lcdDeviceMac text,
    inControlPayCharge int, inControlPayChargeMoney decimal(18,2), inControlPayCharge_Type int, cCameraIP2PlateByOpen int,
    smallOutParkPayCharge int, smallOutParkPayOverTime int, limit1 int, limit2 int, limit3 int, limit4 int,
    plateColorLimit1 int, plateColorLimit2 int, plateColorLimit3 int, plateColorLimit4 int,
    carDetailOpen int, carDetailID text, carDetailIP1 text, carDetailIP2 text, carDetailIP3 text, healthDeviceNum text
);

create table Sys_Park_Control_ReadCode (
    id integer primary key autoincrement,
    controlId int, deviceType int, ip text, port int, ledIPAddress text, ledPort int
);

create table Sys_Park_Depart (
    id integer primary key autoincrement,
    dName text, dOrder int, dParentId int, dParentName text, carNumber int
);

create table Sys_Park_DownWhite (
    id integer primary key autoincrement,
    plateNumber text, beginTime text, endTime text, downControlIP text, downControlName text,
    opType int, opState int, opStateMsg text, opName text, opTime text
);

create table Sys_Park_EmergencyFile (
    id integer primary key autoincrement,
    filePath text, createTime text
);

create table Sys_Park_FreeList (
    id integer primary key autoincrement,
    freeTitle text, freeType int, freeTime int, freeMoney decimal(18,2), freeDiscount decimal(18,2), freeCount int,
    sellerID text, derateID text
);

create table Sys_Park_FreeQrCode (
    id integer primary key autoincrement,
    codeId text, codeName text, freeId int, freeValue text, sellerID text
);

create table Sys_Park_GuiGangRecords (
    id integer primary key autoincrement,
    uuid text, carNo text, truckNo text, type text, companyType text, transCompId text, productName text,
    dispListNo text, doorNo text, dateTime text, parkInOutOrder text, del int, createTime text
);

create table Sys_Park_GuiGangRecords2 (
    id integer primary key autoincrement,
    carNo text, trailerNo text, ioType int, transPlanNo text, custNo text, custName text, transCustNo text, transCustName text,
    goodName text, materialType text, planInNumber int, planInWeight decimal(18,2), effectiveDateTime text,
    isAutoRelease text, autoReleaseType text, isCheck text, parkInOutOrder text, del int, createTime text
);

create table Sys_Park_InAuthByWeek (
    id integer primary key autoincrement,
    week int, char1 text, char2 text, char3 text, char4 text, char5 text,
    char6 text, char7 text, char8 text, char9 text, char10 text
);

create table Sys_Park_InOutRecords (
    id integer primary key autoincrement,
    plateNumber text, plateColor text, plateType int, plateState int, authType int, inWay int, cardNumber text,
    personName text, passControlName text, passTime text, eventID int, eventStr text, imgUrl text
);

create table Sys_Park_InOutRecords_Health (
    id integer primary key autoincrement,
    plateNumber text, personName text, idCardNumber text, codeType int, codeColor int, rnaRet int, rnaTime text,
    temperature decimal(18,2), deviceSN text, sourceType int, ioType int, state int,
    passControlName text, passControlNum int, passTime text
);

create table Sys_Park_InOutRecords_Parameter (
    id integer primary key autoincrement,
    inParkId bigint, outParkId bigint, plateId bigint, carVinNum text, engineNum text, registeredTime text, fuelType text,
    paiFangDuan text, greenNum text, driverNum text, driverCardImage text, driverCardImage2 text, driverCardImage3 text,
    driverCardImage4 text, goodsName text, huowuName text, huowuNameOut text, yunShuLiang decimal(18,2),
    yslNum decimal(18,2), yslNumOut decimal(18,2), remark text
);

create table Sys_Park_InParkRecord_OpLog (
    id integer primary key autoincrement,
    opType int, plateNumber text, old_plateNumber text, ChargeStandardStr text, old_ChargeStandardStr text,
    opName text, opComputer text, opTime text, remark text, upload_yun int, upload_yun2 int
);

-- Vehicles in the park: one row per entry, removed on exit (the exit goes to Sys_Park_OutParkRecords).
create table Sys_Park_InParkRecords (
    id integer primary key autoincrement,
    parkInOutOrder text, sysRecordId text, plateId bigint, plateNumber text, plateColor text, plateType int, plateState int,
    authType int, inWay int, cardNumber text, cardType int, personName text, personPhone text, departId int, areaId int,
    ChargeStandardId int, ChargeStandardId2 int, CarDetailId int, HealthId int, carBrand text, carColor text, chassisNumber text,
    InParkTime text, InParkControlName text, InParkControlNumber int, InParkControlImageName text, InParkUserName text, InParkRemark text,
    InParkTime2 text, InParkControlName2 text, InParkControlNumber2 int, InParkControlImageName2 text, InParkUserName2 text,
    OutParkTime2 text, OutParkControlName2 text, OutParkControlNumber2 int, OutParkControlImageName2 text, OutParkUserName2 text,
    monitoringInPic text, noLicenceUserId text, visitorOrder text, visitorType int,
    receiveMoney decimal(18,2) default 0, nowPayMoney decimal(18,2) default 0, prePayMoney decimal(18,2) default 0,
    freeMoney decimal(18,2) default 0, freeRemark text, creditsMoney decimal(18,2) default 0, credits_origin_desc text, chargeTime text, stopTime text,
    autopay int, autopaylimit decimal(18,2), auto_limitTime bigint, pay_model int,
    locking int, lockingKey text, SpaceTo1State int, SpaceTo1Time text,
    upload_yun int, upload_yun2 int, upload_third text
);

create table Sys_Park_InParkRecords_cover (
    id integer primary key autoincrement,
    plateNumber text, plateColor text, plateType int, plateState int, authType int, inWay int, cardNumber text, personName text,
    ChargeStandardId int, InParkTime text, InParkControlName text, InParkControlNumber int, InParkControlImageName text,
    InParkUserName text, InParkRemark text, noLicenceUserId text, chargeTime text,
    receiveMoney decimal(18,2), nowPayMoney decimal(18,2), prePayMoney decimal(18,2), freeMoney decimal(18,2), freeRemark text,
    SpaceTo1State int, SpaceTo1Time text,
    coverTime text, coverControlName text, coverOpName text, coverParkControlImageName text
);

create table Sys_Park_InParkRecords_small (
    id integer primary key autoincrement,
    InParkRecordId bigint, OutParkRecordId bigint, cIOType int, cParkAreaId int, plateNumber text, plateColor text,
    plateType int, authType int, inWay int, cardNumber text, personName text,
    InOutTime text, InOutControlName text, InOutControlNumber int, InOutControlImageName text, InOutUserName text
);

create table Sys_Park_LoginLog (
    id integer primary key autoincrement,
    userName text, loginType int, loginComputer text, loginSystem text, content text, loginTime text
);

create table Sys_Park_Merchant (
    id integer primary key autoincrement,
    merchantId text, merchantNo text, merchantName text, balance decimal(18,2), creditline decimal(18,2), createTime text
);

create table Sys_Park_OutParkRecords (
    id integer primary key autoincrement,
    inParkID bigint, parkInOutOrder text, sysRecordId text, plateId bigint, plateNumber text, plateColor text, plateType int,
    plateState int, authType int, inWay int, cardNumber text, cardType int, personName text, personPhone text,
    ChargeStandardId int, ChargeStandardId2 int, CarDetailId int, HealthId int, carBrand text, carColor text, chassisNumber text,
    InParkTime text, InParkControlName text, InParkControlNumber int, InParkControlImageName text, InParkUserName text, InParkRemark text,
    InParkTime2 text, InParkControlName2 text, InParkControlNumber2 int, InParkControlImageName2 text, InParkUserName2 text,
    OutParkTime text, OutParkControlName text, OutParkControlNumber int, OutParkControlImageName text, OutParkUserName text,
    OutParkTime2 text, OutParkControlName2 text, OutParkControlNumber2 int, OutParkControlImageName2 text, OutParkUserName2 text,
    monitoringInPic text, monitoringOutPic text, noLicenceUserId text, visitorOrder text, visitorType int,
    receiveMoney decimal(18,2) default 0, nowPayMoney decimal(18,2) default 0, prePayMoney decimal(18,2) default 0,
    freeMoney decimal(18,2) default 0, freeRemark text, balanceMoney decimal(18,2) default 0, creditsMoney decimal(18,2) default 0,
    credits_origin_desc text, chargeTime text, chargeType int, payResume text,
    parkHourMinutes bigint, parkHourStr text, parkHoursOver int, freeParkTime bigint, blackFlag int,
    autopay int, autopaylimit decimal(18,2), auto_limitTime bigint, pay_model int,
    upload_yun int, upload_yun2 int, upload_third text
);

create table Sys_Park_OutParkRecords_FreeDetails (
    id integer primary key autoincrement,
    InParkID bigint, InParkTime text, plateNumber text, freeType int, freeTitle text, freeNum text, freeTime int,
    freeMoney decimal(18,2), freeAMoney decimal(18,2), freeDiscount decimal(18,2), limitTime int, freeRemark text,
    beginTime text, endTime text, ChargeName text, ChargeTime text, orderNumber text, orderState int,
    DerateQRCodeID text, imageUrl text, upload_yun2 int
);

create table Sys_Park_OutParkRecords_PayDetails (
    id integer primary key autoincrement,
    InParkID bigint, InParkTime text, plateNumber text, prePayMoney decimal(18,2), prepayType int, status int,
    ChargeName text, ChargeTime text, orderNumber text, yunOrderNumber text, yunPayChannel text, yunPayTime text, upload_yun2 int
);

create table Sys_Park_OutPayRecords (
    id integer primary key autoincrement,
    parkInOutOrder text, plateNumber text, plateColor text, plateType int, authType int, inWay int, outWay int, personName text,
    ChargeStandardId int, chargeType int, visitorOrder text,
    InParkTime text, InParkControlName text, InParkControlNumber int, InParkControlImageName text, InParkUserName text,
    OutParkTime text, OutParkControlName text, OutParkControlNumber int, OutParkControlImageName text, OutParkUserName text,
    receiveMoney decimal(18,2), nowPayMoney decimal(18,2), prePayMoney decimal(18,2), freeMoney decimal(18,2), balanceMoney decimal(18,2),
    parkHourMinutes bigint, parkHourStr text, del int, upload_yun int
);

create table Sys_Park_PayExitLog (
    id integer primary key autoincrement,
    plateNumber text, authType int, inWay int, cardNumber text, ChargeStandardId int,
    InParkTime text, InParkControlName text, InParkUserName text, OutParkTime text, OutParkControlName text, OutParkUserName text,
    receiveMoney decimal(18,2), nowPayMoney decimal(18,2), prePayMoney decimal(18,2), freeMoney decimal(18,2),
    parkHourMinutes bigint, parkHourStr text, exitTime text, exitImage text, exitRemark text, upload_yun int
);

create table Sys_Park_Person (
    id integer primary key autoincrement,
    personIdStr text, pName text, pSex text, pPhone text, pNumber text, IDCardNumber text, departId int,
    pAddress text, address1 text, address2 text, address3 text, pParkSpaceCount int, upload_yun int, upload_yun2 int
);

create table Sys_Park_Person_AreaNum (
    id integer primary key autoincrement,
    personId bigint, departName text, cParkAreaId int, houseName text, spaceName text, spaceCount int, beginTime text, endTime text
);

create table Sys_Park_PersonAndAuthGroup (
    id integer primary key autoincrement,
    personId bigint, authGroupId int
);

create table Sys_Park_Plate (
    id integer primary key autoincrement,
    personId bigint, plateIdStr text, plateNumber text, plateType int, authType int, beginTime text, endTime text,
    balance decimal(18,2), freeTime bigint, parkHourMinutes bigint, cNumber text, cardNumber text, pChargeId int, plateStandard int,
    plateParkingSpaceName text, pRemark text, noNetPay int, thirdCount int, plateState int, createName text, createTime text,
    upload_yun int, upload_yun2 int, upload_third text
);

create table Sys_Park_Plate_auth (
    id integer primary key autoincrement,
    plateNumber text, controlId int
);

create table Sys_Park_Plate_Parameter (
    id integer primary key autoincrement,
    plateId bigint, plateNumber text, plateColor text, plateType text, dataType int, orderNo text,
    ownerName text, personName text, mobile text, userAddress text, useCharacter text, vehicleModel text, clzl text,
    carVinNum text, engineNum text, engineImgUrl text, registeredTime text, issueDate text, provRegisterCode text,
    fuelType text, paiFangDuan text, greenNum text, driverNum text, driverNum2 text, driverCardImage text, driverCardImage2 text,
    goodsName text, huowuName text, huowuNum text, yunShuLiang decimal(18,2), createTime text, upload_yun int, upload_third text
);

create table Sys_Park_PlateByChar (
    id integer primary key autoincrement,
    cType int, chargeStandardId int, plateType int,
    startIndex int, charLen int, charStr text, startIndex2 int, charLen2 int, charStr2 text, startIndex3 int, charLen3 int, charStr3 text
);

create table Sys_Park_PlateCharge (
    id integer primary key autoincrement,
    personId bigint, personIdStr text, personName text, personPhone text, personAddress text, pParkSpaceCount int,
    plateIdStr text, plateNumber text, plateParkingSpaceName text, authType int, chargeType int,
    beginTime text, endTime text, payCount int, payUnit text, receiveMoney decimal(18,2), factMoney decimal(18,2),
    freeTime bigint, balance decimal(18,2), orderNumber text, yunOrderNumber text, yunPayChannel text, yunPayTime text,
    remark text, createName text, createTime text, upload_yun int, upload_yun2 int, upload_third text
);

create table Sys_Park_PlateOperationRecords (
    id integer primary key autoincrement,
    OpType int, OpName text, OpTime text, OpContent text, personId bigint, personIdStr text, personName text, personPhone text,
    personAddress text, pSex text, departId int, pParkSpaceCount int, pNumber text, groupName text,
    plateId bigint, plateIdStr text, plateNumber text, plateType int, plateParkingSpaceName text, authType int,
    beginTime text, endTime text, cNumber text, cardNumber text, pChargeId int, plateStandard int, balance decimal(18,2), pRemark text,
    upload_yun int, upload_yun2 int
);

create table Sys_Park_PlateStandard (
    id integer primary key autoincrement,
    pName text, pMoney decimal(18,2), unit text, pRemark text, isDel int, upload_yun int, upload_yun2 int
);

create table Sys_Park_PlateStandardAndauthType (
    id integer primary key autoincrement,
    standardId int, authTypeId int
);

create table Sys_Park_Role (
    id integer primary key autoincrement,
    roleName text, content text, upload_yun int
);

create table Sys_Park_RoleMenu (
    id integer primary key autoincrement,
    roleId int, menuId int
);

create table Sys_Park_SpecialPlate (
    id integer primary key autoincrement,
    oldPlate text, newPlate text
);

create table Sys_Park_Strategy (
    id integer primary key autoincrement,
    controlType int, controlSymbol text, controlValue text, beginTime text, endTime text, remark text, createTime text
);

create table Sys_Park_Succession (
    id integer primary key autoincrement,
    userName text, beginTime text, endTime text, recordCount int,
    receiveMoney decimal(18,2), nowPayMoney decimal(18,2), prePayMoney decimal(18,2), freeMoney decimal(18,2), remark text, createTime text
);

create table Sys_Park_ThirdUpByPlate (
    id integer primary key autoincrement,
    plateNumber text, third_upload text
);

create table Sys_Park_User (
    id integer primary key autoincrement,
    userName text, passWord text, realName text, roleId int, content text, computerName text, createTime text,
    isDelete int, deleteTime text, deleteName text, upload_yun int
);

create table Sys_Park_Visitor (
    id integer primary key autoincrement,
    visitor_id text, visitor_name text, visitor_type int, mobile text, plateNumber text, channel_id text, attributes text,
    begin_time text, end_time text, chargeType int, passCount int, currPassCount int, inParkFlag int, remark text, createTime text
);

create table Sys_Park_Visitor_Log (
    id integer primary key autoincrement,
    visitor_id text, visitor_name text, visitor_type int, mobile text, plateNumber text, channel_id text, attributes text,
    begin_time text, end_time text, chargeType int, remark text, opType int, opName text, opTime text
);

-- Lookups kept as Sys_Park_Common rows (id = cCode).
create view V_Park_AuthType as
select cCode as id, id as rid, cName, cValue, cValue2, cRemark, cOrder, cCodeType, isDel, upload_yun, upload_yun2 from Sys_Park_Common where cType=1;
create view V_Park_PlateType as select cCode as id, cName from Sys_Park_Common where cType=2;
create view V_Park_ChargeType as select cCode as id, cName from Sys_Park_Common where cType=3;
create view V_Park_FreeType as select cCode as id, cName from Sys_Park_Common where cType=4;
create view V_Park_CameraType as select cCode as id, cName from Sys_Park_Common where cType=5;
create view V_Park_PanelType as select cCode as id, cName from Sys_Park_Common where cType=6;
create view V_Park_Chinese as select cCode as id, cName from Sys_Park_Common where cType=7;

create view V_Park_Control as
select c.*, a.parkName, a.parkLevel as cParkLevel from Sys_Park_Control c left join Sys_Park_Area a on a.id=c.cParkAreaId;

create view V_Park_AuthGroupName as
select pg.personId, pg.authGroupId, g.aName from Sys_Park_PersonAndAuthGroup pg inner join Sys_Park_AuthGroup g on g.id=pg.authGroupId;

-- One row per person, group and lane of the group.
create view V_Park_AuthGroupControls as
select pg.personId, pg.authGroupId, g.aName, c.id as cid, c.cName, c.cNumber, c.cIOType, c.cParkType,
    case c.cParkType when 2 then '小车场' else '大车场' end as cParkTypeStr, c.cParkLevel as parkLevel
from Sys_Park_PersonAndAuthGroup pg
inner join Sys_Park_AuthGroup g on g.id=pg.authGroupId
inner join Sys_Park_AuthGroup_Control gc on gc.groupId=g.id
inner join V_Park_Control c on c.id=gc.controlId;

create view V_Park_ChargeStandard as select * from Sys_Park_ChargeStandard;

create view V_Park_PlateStandard as
select *, pName || '(' || pMoney || '元/' || unit || ')' as pName2 from Sys_Park_PlateStandard where isDel=0 or isDel is null;

create view V_Park_FreeList as
select f.*, t.cName as freeTypeStr from Sys_Park_FreeList f left join V_Park_FreeType t on t.id=f.freeType;

-- One row per person and plate (a person without a plate has one row with an empty plate).
create view V_Park_PlateList as
select p.id as personId, p.personIdStr, p.pName, p.pSex, p.pPhone, p.pNumber, p.IDCardNumber, p.pAddress,
    p.address1, p.address2, p.address3, p.pParkSpaceCount, p.departId, d.dName as departName,
    (select group_concat(g.aName) from Sys_Park_PersonAndAuthGroup pg inner join Sys_Park_AuthGroup g on g.id=pg.authGroupId where pg.personId=p.id) as groupName,
    pl.id as plateId, pl.plateIdStr, pl.plateNumber, pl.plateType, pt.cName as plateTypeStr,
    pl.authType, t.cName as authTypeStr, t.cCodeType as authTypeCode, pl.beginTime, pl.endTime, pl.balance, pl.freeTime,
    pl.parkHourMinutes, pl.cNumber, pl.cardNumber, pl.pChargeId, cs.cName as pChargeStr,
    pl.plateStandard, ps.pName as plateStandardStr, pl.plateParkingSpaceName, pl.pRemark, pl.noNetPay, pl.thirdCount, pl.plateState,
    pl.createName, pl.createTime, pl.upload_third, pl.upload_yun as plate_upload_yun, pl.upload_yun2 as plate_upload_yun2
from Sys_Park_Person p
left join Sys_Park_Plate pl on pl.personId=p.id
left join Sys_Park_Depart d on d.id=p.departId
left join V_Park_AuthType t on t.id=pl.authType
left join V_Park_PlateType pt on pt.id=pl.plateType
left join Sys_Park_ChargeStandard cs on cs.id=pl.pChargeId
left join Sys_Park_PlateStandard ps on ps.id=pl.plateStandard;

create view V_Park_PlateList_Query as select * from V_Park_PlateList;

create view V_Park_InParkRecords as
select r.*, t.cName as authTypeStr, t.cCodeType, pt.cName as plateTypeStr, cs.cName as ChargeStandardStr
from Sys_Park_InParkRecords r
left join V_Park_AuthType t on t.id=r.authType
left join V_Park_PlateType pt on pt.id=r.plateType
left join Sys_Park_ChargeStandard cs on cs.id=r.ChargeStandardId;

create view V_Park_OutParkRecords as
select r.*, t.cName as authTypeStr, t.cCodeType, pt.cName as plateTypeStr, cs.cName as ChargeStandardStr
from Sys_Park_OutParkRecords r
left join V_Park_AuthType t on t.id=r.authType
left join V_Park_PlateType pt on pt.id=r.plateType
left join Sys_Park_ChargeStandard cs on cs.id=r.ChargeStandardId;

create view V_Park_InParkRecords_cover as
select r.*, t.cName as authTypeStr, pt.cName as plateTypeStr, cs.cName as ChargeStandardStr
from Sys_Park_InParkRecords_cover r
left join V_Park_AuthType t on t.id=r.authType
left join V_Park_PlateType pt on pt.id=r.plateType
left join Sys_Park_ChargeStandard cs on cs.id=r.ChargeStandardId;

create view V_Park_InParkRecords_freeDetail as
select f.*, t.cName as freeTypeStr from Sys_Park_OutParkRecords_FreeDetails f left join V_Park_FreeType t on t.id=f.freeType;

create view V_Park_InParkRecords_payDetail as
select p.*, case p.prepayType when 1 then '现金' when 2 then '移动支付' when 3 then '支付宝' when 4 then '微信' when 5 then '银联'
    when 6 then '招商银行' when 7 then '银行卡' when 8 then '现金折扣' when 9 then '免密/ETC' end as prepayTypeStr
from Sys_Park_OutParkRecords_PayDetails p;

create view V_Park_PlateCharge as select * from Sys_Park_PlateCharge;

create view V_Park_PlateOperation as select * from Sys_Park_PlateOperationRecords;

-- No table of the code holds the in-time rules this view lists, so it lists none.
create view V_Park_InAuthAndPlate as
select 0 as inAuthId, 0 as inAuthType, '' as inAuthStr, '' as timeStr, 0 as checkType, 0 as authType, 0 as controlId, '' as plateColor
where 0;

-- The rows the code expects to exist.
insert into Sys_Park_Control_Led(ledType, ioType, isDefault, text1, text2, text3, text4, text5, text6, text7, text8,
    color1, color2, color3, color4, color5, color6, color7, color8, showTime1, showTime2, showTime3, showTime4) values
    (0, 1, 1, '', '', '', '', '', '', '', '', '红色', '绿色', '红色', '绿色', '红色', '绿色', '红色', '绿色', 0, 0, 0, 0),
    (0, 2, 2, '', '', '', '', '', '', '', '', '红色', '绿色', '红色', '绿色', '红色', '绿色', '红色', '绿色', 0, 0, 0, 0);
insert into Sys_Park_Common(id, cType, cName) values(10000, 10000, 'createDBTime');
insert into Sys_Park_Common(cType, cCode, cName, cCodeType, cOrder) values
    (1, 0, '临时车', 0, 0), (1, 1, '月租车', 1, 1), (1, 2, '储值车', 2, 2);
insert into Sys_Park_Common(cType, cCode, cName, cOrder) values
    (2, 1, '小型车', 1), (2, 2, '大型车', 2),
    (3, 1, '标准收费', 1), (3, 2, '阶梯收费', 2), (3, 3, '按次收费', 3), (3, 4, '昼夜收费', 4),
    (3, 5, '分时收费', 5), (3, 6, '免费', 6), (3, 7, '脚本收费', 7),
    (4, 1, '减免时间', 1), (4, 2, '减免金额', 2), (4, 3, '折扣', 3), (4, 4, '全免', 4),
    (5, 1, '千易', 1), (5, 2, '华夏', 2), (5, 3, '真视', 3), (5, 4, '大华', 4), (5, 8, '海康', 8), (5, 11, '浙大中控', 11), (5, 12, '信路通', 12),
    (6, 1, '类型1', 1), (6, 2, '类型2', 2), (6, 3, '类型3', 3), (6, 4, '类型4', 4),
    (7, 1, '京', 1);
insert into Sys_Park_Area(id, parkName, parkNumber, parkLevel, allTotalCount, allFixCount, allTempCount, ChargeStandardId)
    values(1, '停车场', 1, 1, 0, 0, 0, 0);
insert into Sys_Park_Depart(id, dName, dOrder) values(1, '停车场', 1);
-- one monthly standard, for the vehicle types the person form asks one of
insert into Sys_Park_PlateStandard(id, pName, pMoney, unit, isDel) values(1, '月租', 0, '月', 0);
insert into Sys_Park_PlateStandardAndauthType(standardId, authTypeId) values(1, 1), (1, 2);
insert into Sys_Park_Role(id, roleName) values(1, '管理员');
-- every menu the code checks: 004 plate list 401-413, 013 1002-1031
insert into Sys_Park_RoleMenu(roleId, menuId) values
    (1, 401), (1, 402), (1, 403), (1, 404), (1, 405), (1, 406), (1, 407), (1, 408), (1, 409), (1, 410), (1, 411), (1, 412), (1, 413),
    (1, 1002), (1, 1003), (1, 1004), (1, 1005), (1, 1006), (1, 1021), (1, 1022), (1, 1023), (1, 1024), (1, 1025), (1, 1026), (1, 1027), (1, 1031);
-- admin / 123456 (passWord holds EncryptUtil.Encrypt of the password)
insert into Sys_Park_User(userName, passWord, roleId, computerName, createTime, isDelete)
    values('admin', 'm8jD36Zud5lJtRQ5QorGaQ==', 1, '全部', datetime('now','localtime'), 0);
