-- DRAVIDEX 数据库结构（SQL Server 的写法；每个 Model 一张表，非主键列可空）

create table sysparams (
    rid int not null primary key,
    lqtx int null,
    gqtx int null,
    sjxgtx int null,
    sfyxsa int null
);

create table sysmenu (
    menuno varchar(50) not null primary key,
    menuname varchar(1000) null,
    urlpath varchar(1000) null,
    pmenono varchar(1000) null,
    menuclass int null,
    menuico varchar(1000) null,
    defuser varchar(1000) null
);

create table userinfo (
    userno varchar(50) not null primary key,
    username varchar(1000) null,
    usertype int null,
    userpass varchar(1000) null,
    ssdq varchar(1000) null,
    ssjg varchar(1000) null
);

create table usermenu (
    rid varchar(50) not null primary key,
    userno varchar(1000) null,
    menuno varchar(1000) null,
    ruleno varchar(1000) null
);

create table zd_ssdq (
    rid varchar(50) not null primary key,
    zdbh varchar(1000) null,
    zdmc varchar(1000) null,
    sjbh varchar(1000) null,
    px int null
);

create table zd_dwlb (
    rid varchar(50) not null primary key,
    zdbh varchar(1000) null,
    zdmc varchar(1000) null,
    sjbh varchar(1000) null,
    px int null
);

create table zd_dwjb (
    rid varchar(50) not null primary key,
    zdbh varchar(1000) null,
    zdmc varchar(1000) null,
    sjbh varchar(1000) null,
    px int null
);

create table zd_sblb (
    rid varchar(50) not null primary key,
    zdbh varchar(1000) null,
    zdmc varchar(1000) null,
    sjbh varchar(1000) null,
    px int null
);

create table zd_sblber (
    rid varchar(50) not null primary key,
    zdbh varchar(1000) null,
    zdmc varchar(1000) null,
    sjbh varchar(1000) null,
    px int null
);

create table zd_zlxm (
    rid varchar(50) not null primary key,
    zdbh varchar(1000) null,
    zdmc varchar(1000) null,
    sjbh varchar(1000) null,
    px int null
);

create table zd_zlxmer (
    rid varchar(50) not null primary key,
    zdbh varchar(1000) null,
    zdmc varchar(1000) null,
    sjbh varchar(1000) null,
    bz varchar(1000) null,
    px int null
);

create table zd_jcjg (
    rid varchar(50) not null primary key,
    zdbh varchar(1000) null,
    zdmc varchar(1000) null,
    sjbh varchar(1000) null,
    px int null
);

create table zd_pcjg (
    rid varchar(50) not null primary key,
    zdbh varchar(1000) null,
    zdmc varchar(1000) null,
    sjbh varchar(1000) null,
    px int null
);

create table yljginfo (
    jgdm varchar(50) not null primary key,
    jgmc varchar(1000) null,
    ssdq varchar(1000) null,
    xxdz varchar(1000) null,
    dwlb varchar(1000) null,
    dwjb varchar(1000) null,
    frdb varchar(1000) null,
    zgry varchar(1000) null,
    telno varchar(1000) null,
    phoneno varchar(1000) null,
    optdate datetime null,
    optuser varchar(1000) null,
    shzt int null,
    zlxm varchar(1000) null,
    zlxmtxt varchar(1000) null,
    xkzzp varchar(1000) null,
    px_ssdq int null,
    px_dwlb int null,
    px_dwjb int null,
    px_zlxm int null,
    yjjgzp varchar(1000) null
);

create table yljginfo_zlxm (
    rid varchar(50) not null primary key,
    jgdm varchar(1000) null,
    yjlb varchar(1000) null,
    ejlb varchar(1000) null
);

create table ylsbinfo (
    rid varchar(50) not null primary key,
    sbbh varchar(1000) null,
    ssdq varchar(1000) null,
    yljg varchar(1000) null,
    sccj varchar(1000) null,
    sbxh varchar(1000) null,
    zycs varchar(1000) null,
    szcs varchar(1000) null,
    sblb1 varchar(1000) null,
    sblb2 varchar(1000) null,
    sbtp varchar(1000) null,
    fhjcjg varchar(1000) null,
    kzjcjg varchar(1000) null,
    optdate datetime null,
    optuser varchar(1000) null,
    shzt int null,
    xcfhsyrq datetime null,
    xcztsyrq datetime null,
    syjl varchar(1000) null,
    sbjcrq datetime null,
    sbpjjg varchar(1000) null,
    sbpjjgtxt varchar(1000) null,
    sbjcbg varchar(1000) null,
    sbjc varchar(1000) null,
    fhjcrq datetime null,
    fhpjjg varchar(1000) null,
    fhpjjgtxt varchar(1000) null,
    fhjcbg varchar(1000) null,
    fhjc varchar(1000) null,
    sblbbz varchar(1000) null,
    sbjcyxrq datetime null,
    fhjcyxrq datetime null,
    ztsyhlqx int null,
    fhsyhlqx int null,
    px_ssdq int null,
    px_sblb1 int null,
    px_sblb2 int null,
    px_fhpjjg int null,
    px_sbpjjg int null
);

create table sbjyinfo (
    rid varchar(50) not null primary key,
    sbrid varchar(1000) null,
    ssdq varchar(1000) null,
    yljg varchar(1000) null,
    sbbh varchar(1000) null,
    sblb1 varchar(1000) null,
    sblb2 varchar(1000) null,
    fhpjjg varchar(1000) null,
    kzpjjg varchar(1000) null,
    fhjcrq datetime null,
    fhjcjg varchar(1000) null,
    sbjcrq datetime null,
    sbjcjg varchar(1000) null,
    jcnf int null,
    fhjcbg varchar(1000) null,
    kzjcbg varchar(1000) null,
    optdate datetime null,
    optuser varchar(1000) null
);

create table sbjyinfo_pic (
    rid varchar(50) not null primary key,
    jyrid varchar(1000) null,
    bglx varchar(1000) null,
    pic varchar(1000) null,
    optdate datetime null,
    zcbj int null,
    oldpic varchar(1000) null
);

create table ylsberwmseach (
    rid varchar(50) not null primary key,
    optdate datetime null,
    sbrid varchar(1000) null,
    bz varchar(1000) null,
    ssdq varchar(1000) null,
    jgdm varchar(1000) null
);

-- 设备及其机构的单位类别、单位级别、诊疗项目
create view ylsbinfoView as
    select s.*, j.dwlb, j.dwjb, j.zlxm
    from ylsbinfo s left join yljginfo j on j.jgdm = s.yljg;
