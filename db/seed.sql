-- DRAVIDEX 初始数据：系统参数、字典（rid = zdbh）、菜单、超级管理员 admin / admin123

insert into sysparams (rid, lqtx, gqtx, sjxgtx, sfyxsa) values (1, 30, 0, 30, 1);

insert into zd_ssdq (rid, zdbh, zdmc, sjbh, px) values ('101', '101', '和平区', '', 1);
insert into zd_ssdq (rid, zdbh, zdmc, sjbh, px) values ('102', '102', '河西区', '', 2);
insert into zd_ssdq (rid, zdbh, zdmc, sjbh, px) values ('120', '120', '滨海新区', '', 3);

insert into zd_dwlb (rid, zdbh, zdmc, sjbh, px) values ('101', '101', '综合医院', '', 1);
insert into zd_dwlb (rid, zdbh, zdmc, sjbh, px) values ('102', '102', '专科医院', '', 2);
insert into zd_dwlb (rid, zdbh, zdmc, sjbh, px) values ('103', '103', '门诊部', '', 3);

insert into zd_dwjb (rid, zdbh, zdmc, sjbh, px) values ('101', '101', '三级', '', 1);
insert into zd_dwjb (rid, zdbh, zdmc, sjbh, px) values ('102', '102', '二级', '', 2);
insert into zd_dwjb (rid, zdbh, zdmc, sjbh, px) values ('103', '103', '一级', '', 3);

insert into zd_sblb (rid, zdbh, zdmc, sjbh, px) values ('101', '101', '放射治疗', '', 1);
insert into zd_sblb (rid, zdbh, zdmc, sjbh, px) values ('102', '102', '核医学', '', 2);
insert into zd_sblb (rid, zdbh, zdmc, sjbh, px) values ('103', '103', 'X射线影像诊断', '', 3);

insert into zd_sblber (rid, zdbh, zdmc, sjbh, px) values ('10101', '10101', '医用电子加速器', '101', 1);
insert into zd_sblber (rid, zdbh, zdmc, sjbh, px) values ('10201', '10201', 'SPECT', '102', 2);
insert into zd_sblber (rid, zdbh, zdmc, sjbh, px) values ('10301', '10301', 'CT', '103', 3);
insert into zd_sblber (rid, zdbh, zdmc, sjbh, px) values ('10302', '10302', 'DR', '103', 4);

insert into zd_zlxm (rid, zdbh, zdmc, sjbh, px) values ('101', '101', '放射治疗', '', 1);
insert into zd_zlxm (rid, zdbh, zdmc, sjbh, px) values ('102', '102', '核医学', '', 2);
insert into zd_zlxm (rid, zdbh, zdmc, sjbh, px) values ('103', '103', 'X射线影像诊断', '', 3);

insert into zd_zlxmer (rid, zdbh, zdmc, sjbh, bz, px) values ('10101', '10101', '立体定向放射治疗', '101', '', 1);
insert into zd_zlxmer (rid, zdbh, zdmc, sjbh, bz, px) values ('10201', '10201', 'PET 影像诊断', '102', '', 2);
insert into zd_zlxmer (rid, zdbh, zdmc, sjbh, bz, px) values ('10301', '10301', 'X射线影像诊断', '103', '', 3);

insert into zd_jcjg (rid, zdbh, zdmc, sjbh, px) values ('101', '101', '合格', '', 1);
insert into zd_jcjg (rid, zdbh, zdmc, sjbh, px) values ('102', '102', '不合格', '', 2);

insert into zd_pcjg (rid, zdbh, zdmc, sjbh, px) values ('101', '101', '合格', '', 1);
insert into zd_pcjg (rid, zdbh, zdmc, sjbh, px) values ('102', '102', '不合格', '', 2);

-- 菜单：menuclass 1 顶层 / 2 子项（pmenono）；defuser 为默认可见的用户类型
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10100', '机构管理', '#', '', 1, '', ',0,1,2,3,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10101', '医疗机构', 'npage/yljgList_s.aspx', '10100', 2, '', ',0,1,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10102', '本区医疗机构', 'npage/yljgList_q.aspx', '10100', 2, '', ',2,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10103', '本机构信息', 'npage/jginfo_main.aspx', '10100', 2, '', ',3,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10104', '近期变更机构', 'npage/yljgList_s_ts.aspx', '10100', 2, '', ',0,1,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10105', '本区近期变更机构', 'npage/yljgList_q_ts.aspx', '10100', 2, '', ',2,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10106', '机构浏览', 'npage/yljgList_view.aspx', '10100', 2, '', ',0,1,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10200', '设备管理', '#', '', 1, '', ',0,1,2,3,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10201', '放射诊疗设备', 'npage/ylsbList_s.aspx', '10200', 2, '', ',0,1,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10202', '本区放射诊疗设备', 'npage/ylsbList_q.aspx', '10200', 2, '', ',2,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10203', '本机构设备', 'npage/ylsbList.aspx', '10200', 2, '', ',3,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10204', '设备提醒', 'npage/ylsbList_s_ts.aspx', '10200', 2, '', ',0,1,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10205', '本区设备提醒', 'npage/ylsbList_q_ts.aspx', '10200', 2, '', ',2,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10206', '设备浏览', 'npage/ylsbList_view.aspx', '10200', 2, '', ',0,1,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10300', '查询统计', '#', '', 1, '', ',0,1,2,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10301', '机构查询', 'npage/yljg_seach.aspx', '10300', 2, '', ',0,1,2,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10302', '设备查询', 'npage/ylsb_seach.aspx', '10300', 2, '', ',0,1,2,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10303', '机构统计', 'npage/yljg_count.aspx', '10300', 2, '', ',0,1,2,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10304', '设备统计', 'npage/ylsb_count.aspx', '10300', 2, '', ',0,1,2,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10305', '扫码统计', 'npage/erwm_tj.aspx', '10300', 2, '', ',0,1,2,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10800', '字典管理', '#', '', 1, '', ',0,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10801', '所属区', 'zd/zd_ssdq.aspx?menuactive=10800', '10800', 2, '', ',0,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10802', '单位级别', 'zd/zd_dwjb.aspx?menuactive=10800', '10800', 2, '', ',0,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10803', '设备类别', 'zd/zd_sblb.aspx', '10800', 2, '', ',0,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10804', '设备二级类别', 'zd/zd_sblber.aspx', '10800', 2, '', ',0,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10805', '诊疗项目', 'zd/zd_zlxm.aspx', '10800', 2, '', ',0,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10806', '诊疗二级项目', 'zd/zd_zlxmer.aspx?menuactive=10800', '10800', 2, '', ',0,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10807', '评价结果', 'zd/zd_jcjg.aspx', '10800', 2, '', ',0,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10808', '评测结果', 'zd/zd_pcjg.aspx', '10800', 2, '', ',0,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10900', '系统管理', '#', '', 1, '', ',0,1,2,3,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10901', '用户管理', 'npage/UserList.aspx', '10900', 2, '', ',0,1,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10902', '本区用户', 'npage/UserList_q.aspx', '10900', 2, '', ',2,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10903', '用户与菜单', 'sys/UserList.aspx', '10900', 2, '', ',0,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10904', '系统参数', 'npage/sysparamsEdit.aspx', '10900', 2, '', ',0,');
insert into sysmenu (menuno, menuname, urlpath, pmenono, menuclass, menuico, defuser) values ('10905', '修改密码', 'editpass.aspx', '10900', 2, '', ',0,1,2,3,');

insert into userinfo (userno, username, usertype, userpass, ssdq, ssjg) values ('ADMIN', 'admin', 0, 'admin123', '', '');
