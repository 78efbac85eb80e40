-- light_store: the local database of the POS program (MySQL 5.7+/MariaDB 10.3+).
-- Server settings the program relies on: lower_case_table_names=1 (the code writes cm_Print_style),
-- sql_mode=NO_ENGINE_SUBSTITUTION (the code writes '' into number and date columns).
-- The triggers at the end fill the change log cm_transaction, which is uploaded to the cloud.
CREATE DATABASE IF NOT EXISTS light_store DEFAULT CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE light_store;

-- ---------------------------------------------------------------- store / device / users
CREATE TABLE IF NOT EXISTS cm_rest (                      -- exactly one row (CmRest_DAL.cs:164 deletes all then inserts)
  rest_id        VARCHAR(64) NOT NULL,
  chain_id       VARCHAR(64),
  rest_code      VARCHAR(32),                             -- prefix of bill_no (BasicClass.cs:450)
  rest_name      VARCHAR(100),
  device_no      VARCHAR(16),                             -- part of bill_no
  mac_address    VARCHAR(64),
  auth_code      VARCHAR(64),
  is_cross_day   CHAR(1) DEFAULT '0',                     -- "1" = true
  settlement_time VARCHAR(8),                             -- e.g. "04:00"
  maintain_account VARCHAR(64),
  moling_mode    INT DEFAULT 0,
  upload_data_interval INT DEFAULT 0,                     -- minutes; 0 = no timed upload (BasicClass.cs:180-241); optional column
  is_shift_by_settlement_time CHAR(1) DEFAULT '1',        -- optional column (CmRest_DAL.cs:58)
  loss_connection_rest_login_way VARCHAR(2) DEFAULT '1',  -- optional column
  cal_type       VARCHAR(2) DEFAULT '1',                  -- optional column
  login_username VARCHAR(64),
  user_id        VARCHAR(64),
  name           VARCHAR(64),
  create_time    DATETIME,
  data_version   VARCHAR(32),                             -- CmRest.dataversion
  sql_version    VARCHAR(16),                             -- must be '5.0.3' or startup runs DBUpdate\*.xml (frmStartPage.cs:429-466)
  PRIMARY KEY (rest_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_chain_user (
  user_id        VARCHAR(64) NOT NULL,                    -- AddCmChainUser deletes by user_id first
  chain_id       VARCHAR(64),
  rest_id        VARCHAR(64),
  login_username VARCHAR(64),
  login_password VARCHAR(64),                             -- lower-case MD5 hex (frmPermission.cs:98)
  name           VARCHAR(64),
  permission     TEXT,                                    -- JSON array of perm strings (frmPermission.cs:106)
  create_time    DATETIME,
  PRIMARY KEY (user_id), KEY ix_login (login_username, chain_id)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------- master data (reloaded from cloud: delete + insert, frmCloudData.cs:434-519)
-- No UNIQUE keys on cloud-reloaded tables: a duplicate from the cloud would abort the whole download transaction.
CREATE TABLE IF NOT EXISTS cm_dish_key (                   -- MUST NOT contain any cm_dish_assist / cm_dish_estimate column used unqualified in CmDishKey_DAL.cs:30
  rdc_id         VARCHAR(64),                             -- dish group (cm_rest_dish_group.rdc_id)
  dish_id        VARCHAR(64),
  dish_code      VARCHAR(32),
  dish_order     INT,                                     -- INT gives numeric DataTable sort (CmDishKey_BLL.cs:74)
  background_color VARCHAR(16), foreground_color VARCHAR(16),
  dish_name      VARCHAR(100),
  is_have_assist_unit CHAR(1) DEFAULT '0', is_new_dish CHAR(1) DEFAULT '0', is_push_dish CHAR(1) DEFAULT '0',
  category_id    VARCHAR(64), foreign_name VARCHAR(100), category_code VARCHAR(32),
  is_weigh CHAR(1) DEFAULT '0', is_delivery CHAR(1) DEFAULT '0', is_discount CHAR(1) DEFAULT '0', is_wine CHAR(1) DEFAULT '0',
  dish_set_div   VARCHAR(2) DEFAULT '1',                  -- 1 dish, 2 set meal (attr Varchar)
  KEY ix_dish (dish_id), KEY ix_rdc (rdc_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_dish_assist (                -- portions/sizes; every dish needs an is_default='1' row or CmDishKey_BLL.GetModel leaves dishId empty (CmDishKey_BLL.cs:116)
  da_id          VARCHAR(64),                             -- attr isPrimaryKey
  dish_id        VARCHAR(64),
  unit_id VARCHAR(64), unit_name VARCHAR(32),
  effect_day     DATE,
  da_name        VARCHAR(64),
  base_unit_price DECIMAL(12,2), current_unit_price DECIMAL(12,2), member_unit_price DECIMAL(12,2),
  is_has_rebate_money CHAR(1) DEFAULT '0', rebate_money DECIMAL(12,2) DEFAULT 0,
  is_default     CHAR(1) DEFAULT '0',
  is_give_dish   CHAR(1) DEFAULT '0',
  give_dish_id VARCHAR(64), give_dish_da_id VARCHAR(64), give_dua_id VARCHAR(64), give_category_id VARCHAR(64),
  give_num       DECIMAL(12,3),                           -- attr:Float (decimal in model)
  consume_num    DECIMAL(12,3),                           -- attr:Float
  dua_id         VARCHAR(64),
  KEY ix_dish (dish_id, da_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_dish_estimate (              -- sold-out / stock limits; only estimate_id and amount may overlap the dish-key join
  estimate_id    VARCHAR(64) NOT NULL,
  dish_id        VARCHAR(64),
  amount         INT NOT NULL DEFAULT 0,                  -- MUST be integer: int.Parse(estimate_amount) (CmDishKey_BLL.cs:182); CheckOut does amount=amount-N
  rest_id        VARCHAR(64),
  create_by      VARCHAR(64),
  create_time    DATETIME,
  PRIMARY KEY (estimate_id), KEY ix_dish (dish_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_set_dish (
  sd_id VARCHAR(64), rest_id VARCHAR(64), dish_id VARCHAR(64), set_dish_id VARCHAR(64), set_da_id VARCHAR(64),
  portion_num INT, create_time DATETIME, show_seq INT,
  KEY ix_dish (dish_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_set_replace_dish (
  srd_id VARCHAR(64), sd_id VARCHAR(64), rest_id VARCHAR(64), dish_id VARCHAR(64), da_id VARCHAR(64),
  portion_num INT, price_change DECIMAL(12,2), create_time DATETIME, show_seq INT,
  KEY ix_sd (sd_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_dish_category (
  category_id VARCHAR(64), rest_id VARCHAR(64), category_name VARCHAR(64),
  category_level VARCHAR(4), parent_category_id VARCHAR(64), foreign_name VARCHAR(64),
  category_code VARCHAR(32),                              -- 'taocan','diy','fuliao' are filtered out (CmDishCategory_BLL.cs:29)
  show_seq INT, sysdata_type VARCHAR(4), enable_status CHAR(1), is_wine CHAR(1),
  KEY ix_rest (rest_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_rest_dish_group (
  rdc_id VARCHAR(64), rest_id VARCHAR(64), group_name VARCHAR(64),
  show_seq VARCHAR(8),                                    -- attr Varchar (text sort!)
  effect_day DATE
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_dish_remark (
  cdr_id VARCHAR(64), dish_id VARCHAR(64), name VARCHAR(64), code VARCHAR(32), show_seq INT,
  is_price CHAR(1) DEFAULT '0', price DECIMAL(12,2) DEFAULT 0,
  da_id VARCHAR(64), unit_id VARCHAR(64), unit_name VARCHAR(32), da_name VARCHAR(64), dua_id VARCHAR(64),
  category_id VARCHAR(64), is_discount CHAR(1), is_delivery CHAR(1), cdrc_id VARCHAR(64)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_individual_dish_remark (     -- same columns as cm_dish_remark + nomarl_dish_id (sic)
  cdr_id VARCHAR(64), dish_id VARCHAR(64), name VARCHAR(64), code VARCHAR(32), show_seq INT,
  is_price CHAR(1) DEFAULT '0', price DECIMAL(12,2) DEFAULT 0,
  da_id VARCHAR(64), unit_id VARCHAR(64), unit_name VARCHAR(32), da_name VARCHAR(64), dua_id VARCHAR(64),
  category_id VARCHAR(64), is_discount CHAR(1), is_delivery CHAR(1), cdrc_id VARCHAR(64),
  nomarl_dish_id VARCHAR(64)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_dish_remark_class (
  cdrc_id VARCHAR(64), class_name VARCHAR(64), show_seq INT, delete_flag INT DEFAULT 0
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_spe_op_reason (              -- rea_type: reason kind (void / return / price change ...)
  rea_id VARCHAR(64), rest_id VARCHAR(64), name VARCHAR(64), rea_type VARCHAR(4), notes VARCHAR(255)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_payment_type (               -- read through GetSelectSql ("select * ...") + " order by show_seq"
  cpt_id VARCHAR(64), rest_id VARCHAR(64), payment_name VARCHAR(64),
  payment_type VARCHAR(4),                                -- EnumClass.PaymentType code, e.g. '1' cash, '4' voucher
  show_seq INT, enable_status CHAR(1) DEFAULT '1', is_used CHAR(1) DEFAULT '1', delete_flag INT DEFAULT 0
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_payment_type_recharge (
  cpt_id VARCHAR(64), rest_id VARCHAR(64), payment_name VARCHAR(64), payment_type VARCHAR(4),
  show_seq INT, enable_status CHAR(1) DEFAULT '1', is_used CHAR(1) DEFAULT '1', delete_flag INT DEFAULT 0
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_cash_discount (
  ccd_id VARCHAR(64), rest_id VARCHAR(64), discount_name VARCHAR(64),
  main_discount INT NOT NULL DEFAULT 100,                 -- int.Parse (CashDiscount_DAL.cs:31): must be integer text
  is_need_auth CHAR(1) DEFAULT '0'
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_voucher_type (
  vt_id VARCHAR(64), rest_id VARCHAR(64), name VARCHAR(64),
  money DECIMAL(12,2) NOT NULL DEFAULT 0,                 -- Decimal.Parse (CmVoucherType_BLL.cs:64): NULL throws
  enable_status CHAR(1) DEFAULT '1'
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_member_card_class (
  mcclass_id VARCHAR(64), rest_id VARCHAR(64), name VARCHAR(64),
  is_can_integral CHAR(1), is_can_member_price CHAR(1), is_can_discount CHAR(1), is_can_paid CHAR(1),
  discount INT,                                           -- Convert.ToInt32 (CmMember_DAL.cs:88): must be integer text
  is_can_cryp_pay CHAR(1), is_can_no_cryp_pay CHAR(1), is_can_mobile_pay CHAR(1),
  create_time DATETIME
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_integral_rule (
  irule_id VARCHAR(64), rest_id VARCHAR(64),
  exchange_integral INT,                                  -- attr:Varchar (int in model, int.TryParse)
  is_recharge_integral CHAR(1), is_member_card_pay_integral CHAR(1), is_consume_integral CHAR(1),
  exchange_type VARCHAR(8),                               -- attr:DateTime (slip; string code)
  exchange_money INT,                                     -- attr:Varchar; int.TryParse -> "10.00" would read as 0
  create_time DATETIME
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_store_rule (                 -- recharge rules
  srule_id VARCHAR(64), rest_id VARCHAR(64), chain_id VARCHAR(64),
  recharge_money DECIMAL(12,2), give_money DECIMAL(12,2)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_sr_coupon_relation (         -- coupons granted per recharge rule
  srule_id VARCHAR(64), chain_id VARCHAR(64), coupon_id VARCHAR(64), coupon_name VARCHAR(64),
  coupon_count INT, coupon_money DECIMAL(12,2)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_rest_second_screen_pic (
  rssp_id VARCHAR(64), chain_id VARCHAR(64), rest_id VARCHAR(64),
  pic_url VARCHAR(500), pic_size BIGINT, show_seq INT
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_marketing_activity_new (     -- model CmMarketingActivity (no base class)
  mads_id VARCHAR(64), rest_id VARCHAR(64),
  activity_type VARCHAR(2),                               -- 1 timed special price (weekday bound), 2 timed discount
  effect_day DATE, start_time VARCHAR(8), end_time VARCHAR(8),   -- "HH:mm"
  create_time VARCHAR(19),                                -- attr Varchar; compared via Convert.ToDateTime
  end_Date VARCHAR(10),                                   -- attr Varchar, mixed-case name as in code
  is_cross_day CHAR(1), week_day VARCHAR(2)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_activity_dish_new (          -- dishes of an activity (joined into CmMarketingActivity rows)
  mads_id VARCHAR(64), dish_id VARCHAR(64), da_id VARCHAR(64), unit_id VARCHAR(64),
  sd_id VARCHAR(64), special_price DECIMAL(12,2), discount INT
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_Print_style (                -- referenced only by unused CmMember_DAL.GetPrintStyleTable (mixed case!)
  printmodel_id VARCHAR(16), template VARCHAR(64)         -- other columns unknown
) ENGINE=InnoDB;
CREATE TABLE IF NOT EXISTS cm_print_styleone (
  printmodel_id VARCHAR(16)                               -- other columns unknown
) ENGINE=InnoDB;

-- ---------------------------------------------------------------- device settings (cloud rows merged by id, frmCloudData.cs:446-487)
-- Common NorralinChain columns (model base class, missing): chain_id, rest_id, device_no, create_time, create_by,
-- update_time, update_by, version, delete_flag.
CREATE TABLE IF NOT EXISTS norralin_call_no_setting (
  cns_id VARCHAR(64) NOT NULL,
  prefix VARCHAR(8),
  call_no_begin INT DEFAULT 0,                            -- attr:Varchar; NULL is read as 0 (NorralinScaleSetting file :54)
  call_no_end   INT DEFAULT 0,                            -- attr:Varchar
  set_type VARCHAR(4),                                    -- '1' = serial call number (frmCloudData.cs:536), others: self-pick no., caller-id ...
  set_information VARCHAR(500),
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (cns_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_current_call_no (            -- single row, next call number; seeded from call_no_begin (frmCloudData.cs:534-537)
  current_call_no INT NOT NULL DEFAULT 0,
  create_time DATETIME
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_scale_setting (        -- scale_type '-1' = customer display, else scale (NorralinScaleSetting_DAL.cs:35,51)
  scale_id VARCHAR(64) NOT NULL,
  port_name VARCHAR(16), baud_rate VARCHAR(8), status VARCHAR(2), scale_type VARCHAR(4),
  convert_weight_unit VARCHAR(2), weighing_mode VARCHAR(2),
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (scale_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_printing_production_line (
  ppl_id VARCHAR(64) NOT NULL,
  ppl_name VARCHAR(64), ppl_status VARCHAR(2),       -- "1" = enabled (Forms.cs:406)
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (ppl_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_printer_setting (
  printer_id VARCHAR(64) NOT NULL,
  ppl_id VARCHAR(64),                                     -- kitchen production line
  type INT,                                               -- 1 front desk, 2 kitchen, 3 label (prop Type)
  name VARCHAR(64), sys_name VARCHAR(255),
  status VARCHAR(2), pt_id VARCHAR(64), is_use_drawer INT,
  template VARCHAR(8), title VARCHAR(100), footnote VARCHAR(500),
  header_image_url VARCHAR(500), foot_image_url VARCHAR(500),
  is_driver CHAR(1), printer_ip VARCHAR(64), baud_rate VARCHAR(8),
  no_drive_port_name VARCHAR(32), no_drive_port_type VARCHAR(2),
  is_print_customer VARCHAR(2), is_print_rest VARCHAR(2), is_print_store_system VARCHAR(2),
  is_print_takeout_system VARCHAR(2), is_print_wx_eat_or_since VARCHAR(2), is_print_wx_takeout VARCHAR(2),
  label_is_print_eat VARCHAR(2), label_is_print_pack VARCHAR(2), label_is_print_delivery VARCHAR(2),
  label_print_eat_type VARCHAR(4), label_print_pack_type VARCHAR(4), label_print_delivery_type VARCHAR(4),
  print_mode VARCHAR(4), single_dish VARCHAR(2), dishe_category TEXT,
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (printer_id), KEY ix_ppl (ppl_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_print_template (
  pt_id VARCHAR(64) NOT NULL,                             -- attr isPrimaryKey
  template_name VARCHAR(64), template_type VARCHAR(4), spec VARCHAR(4), user_name VARCHAR(64),
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (pt_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_print_template_setting (
  pts_id VARCHAR(64) NOT NULL,                            -- attr isPrimaryKey
  pt_id VARCHAR(64), field_name VARCHAR(64), parameter_name VARCHAR(64), is_display CHAR(1),
  show_seq INT,                                           -- attr:Varchar (int in model; per model comment holds alignment 1/2/3)
  drive_font_size INT, location_x INT, no_drive_font_size INT, most_char INT,
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (pts_id), KEY ix_pt (pt_id)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------- business data (uploaded to cloud, purged after 15 days)
CREATE TABLE IF NOT EXISTS norralin_bill (                 -- NorralinBill_DAL.DataRowToModel reads these columns (select *): all must exist
  bill_id VARCHAR(64) NOT NULL,
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  bill_no VARCHAR(40),                                    -- restCode+yyMMdd+deviceNo+NNNN (BasicClass.cs:450)
  bill_status INT NOT NULL DEFAULT 0,                     -- int.Parse; 0 held, 1 paid, 2 ordered, 3 returned, 4 cancelled (EnumClass.BillStatus)
  bill_type INT NOT NULL DEFAULT 0,                       -- int.Parse; EnumClass.BillType
  return_type INT NOT NULL DEFAULT 1,                     -- int.Parse; 1 normal
  is_invoice INT NOT NULL DEFAULT 0,                      -- int.Parse
  moling_mode INT NOT NULL DEFAULT 0,                     -- int.Parse
  real_total_cost DECIMAL(12,2) DEFAULT 0, ori_total_cost DECIMAL(12,2) DEFAULT 0, discount_cost DECIMAL(12,2) DEFAULT 0,
  moling_mode_cost DECIMAL(12,2) DEFAULT 0, payable_cost DECIMAL(12,2) DEFAULT 0, real_cost DECIMAL(12,2) DEFAULT 0,
  odd_change DECIMAL(12,2) DEFAULT 0,
  remark_id_array VARCHAR(2000), remark_name_array VARCHAR(2000),
  ccd_id VARCHAR(64), discount_name VARCHAR(64), discount INT DEFAULT 100,
  is_shift CHAR(1) DEFAULT '0', shift_id VARCHAR(64),     -- is_shift "1"=true; compared as is_shift=0 and is_shift='0'
  user_id VARCHAR(64), login_username VARCHAR(64), name VARCHAR(64),
  pay_time DATETIME,
  rea_id VARCHAR(64), rea_name VARCHAR(64),
  number VARCHAR(32),                                     -- self-pick number shown on screen
  is_free_bill CHAR(1) DEFAULT '0',
  timing VARCHAR(32),                                     
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64), update_name VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,       -- version/delete_flag must exist (select *), values ignored on read
  mb_id VARCHAR(64), mc_id VARCHAR(64), mb_mobile VARCHAR(32), mb_member_name VARCHAR(64), mb_card_no VARCHAR(64),
  current_integral INT DEFAULT 0, current_balance DECIMAL(12,2) DEFAULT 0,
  cc_id VARCHAR(64), cc_no VARCHAR(64), cc_current_balance DECIMAL(12,2) DEFAULT 0, cc_change_money DECIMAL(12,2) DEFAULT 0,
  mc_change_integral INT DEFAULT 0, mc_change_money DECIMAL(12,2) DEFAULT 0, yocard_balance DECIMAL(12,2) DEFAULT 0,
  trade_no VARCHAR(64), member_trade_no VARCHAR(64),
  bill_abnormal_status VARCHAR(2) DEFAULT '1',            -- 1 normal, 2 abnormal, 3 error (EnumClass.BillAbnormalStatus)
  call_no VARCHAR(32),
  mco_id VARCHAR(1000),                                   -- coupon ids
  real_coupon_money DECIMAL(12,2) DEFAULT 0, coupon_count INT DEFAULT 0,
  return_dish_total_cost DECIMAL(12,2) DEFAULT 0, change_dish_total_cost DECIMAL(12,2) DEFAULT 0,
  real_voucher_money DECIMAL(12,2) DEFAULT 0, voucher_count INT DEFAULT 0,
  real_credits_money DECIMAL(12,2) DEFAULT 0, real_credits_count INT DEFAULT 0,
  real_gift_money DECIMAL(12,2) DEFAULT 0, real_gift_count INT DEFAULT 0,
  member_price_discount_money DECIMAL(12,2) DEFAULT 0, member_discount_money DECIMAL(12,2) DEFAULT 0,
  manual_discount DECIMAL(12,2) DEFAULT 0, single_discount_moeny DECIMAL(12,2) DEFAULT 0,   -- (sic) "moeny"
  business_belong_day VARCHAR(10), bill_belong_day VARCHAR(10),  -- "yyyy-MM-dd" (DATE would be re-sent as "yyyy-MM-dd 00:00:00" by combineXML)
  is_integral_returned INT DEFAULT 0, is_coupon_returned INT DEFAULT 0,
  data_from VARCHAR(2),                                   -- '1' = created on this POS (CheckOut_Bll.cs:40)
  deliver_cost DECIMAL(12,2), package_cost DECIMAL(12,2), real_integral_money DECIMAL(12,2),
  is_diy_bill CHAR(1), mei_tuan_no VARCHAR(32), table_no VARCHAR(32), take_ticket_no VARCHAR(32),
  PRIMARY KEY (bill_id),                                  
  KEY ix_day (chain_id, rest_id, device_no, create_time), KEY ix_status (bill_status, delete_flag), KEY ix_pay (pay_time), KEY ix_shift (is_shift)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_bill_dishes (
  bd_id VARCHAR(64) NOT NULL,
  bill_id VARCHAR(64), bill_no VARCHAR(40),
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  dish_id VARCHAR(64), dish_code VARCHAR(32), dish_name VARCHAR(100), dish_ori_name VARCHAR(100),
  category_id VARCHAR(64), da_id VARCHAR(64), da_name VARCHAR(64), unit_id VARCHAR(64), unit_name VARCHAR(32),
  unit_num DECIMAL(12,3),
  base_unit_price DECIMAL(12,2), current_unit_price DECIMAL(12,2), member_unit_price DECIMAL(12,2),
  base_total_cost DECIMAL(12,2), current_total_cost DECIMAL(12,2),
  discount INT DEFAULT 100, discount_type INT DEFAULT 0,
  dish_satus INT DEFAULT 0,
  dish_set_div INT DEFAULT 1,
  sd_id VARCHAR(64), parent_bd_id VARCHAR(64), children_dish_count INT, set_dish_change_money DECIMAL(12,2),
  is_estimate CHAR(1), is_discount CHAR(1), is_delivery CHAR(1), is_weigh CHAR(1), is_give_dish CHAR(1),
  give_dish_id VARCHAR(64), give_dish_da_id VARCHAR(64), give_dua_id VARCHAR(64), give_category_id VARCHAR(64),
  give_num DECIMAL(12,3), gave_num DECIMAL(12,3), consume_num DECIMAL(12,3), dua_id VARCHAR(64),
  is_has_rebate_money CHAR(1) DEFAULT '0', rebate_money DECIMAL(12,2) DEFAULT 0,
  is_has_remark_dish CHAR(1) DEFAULT '0', is_remark_dish CHAR(1) DEFAULT '0', remark_dish_id VARCHAR(64),
  rdc_id_array VARCHAR(2000), rdc_name_array VARCHAR(2000), rdc_id_array_price VARCHAR(2000), rdc_name_arrays_price VARCHAR(2000),
  mco_id INT DEFAULT 0,
  cancel_reason_id VARCHAR(64), cancel_reason_name VARCHAR(64),
  show_seq INT, order_time DATETIME,
  user_id VARCHAR(64), login_username VARCHAR(64), name VARCHAR(64),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (bd_id), KEY ix_bill (bill_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_bill_payment (
  dbp_id VARCHAR(64) NOT NULL,
  bill_id VARCHAR(64), bill_no VARCHAR(40),
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  payment_type VARCHAR(4), cpt_id VARCHAR(64), cpt_name VARCHAR(64),
  money DECIMAL(12,2) DEFAULT 0, is_real_money CHAR(1), odd_change DECIMAL(12,2) DEFAULT 0,
  give_balance_money DECIMAL(12,2), real_balance_money DECIMAL(12,2),
  pay_time DATETIME,
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (dbp_id), KEY ix_bill (bill_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_bill_delivery (        -- MUST NOT have: name, bill_status, payable_cost, bill_abnormal_status, bill_type, return_type, is_free_bill
  delivery_id VARCHAR(64) NOT NULL,                 -- (they are used unqualified in the join, NorralinBill_BLL.cs:144,167)
  bill_id VARCHAR(64), bill_no VARCHAR(40),
  contact_person VARCHAR(64), contact_tel VARCHAR(32), meal_way INT /*0 send, 1 pick-up*/,
  delivery_address VARCHAR(500), delivery_remark VARCHAR(500), delivery_time VARCHAR(32), cpt_name VARCHAR(64),
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (delivery_id), KEY ix_bill (bill_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_bill_cancel (
  cbc_id VARCHAR(64) NOT NULL, bill_id VARCHAR(64),
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  exec_status CHAR(1), login_username VARCHAR(64),
  money DECIMAL(12,2), note VARCHAR(500), trade_no VARCHAR(64),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64), update_name VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (cbc_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS cm_local_trade_order (          -- member recharge / scan-pay orders
  lto_id VARCHAR(64) NOT NULL,                            -- attr isPrimaryKey
  trade_no VARCHAR(64), online_payment_type VARCHAR(16), trade_order_type VARCHAR(16),
  mb_id VARCHAR(64), mc_id VARCHAR(64), mobile VARCHAR(32), bill_id VARCHAR(64),
  money DECIMAL(12,2),
  trade_order_status VARCHAR(16), notes VARCHAR(500),
  cc_no VARCHAR(64), cc_id VARCHAR(64),                   -- attr Varchar although model props are decimal (slip)
  cc_money DECIMAL(12,2),                                 -- attr:Varchar (decimal in model)
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (lto_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_spare_cash (           -- float / open-close shop (all names seen in NorralinSpareCash_DAL.cs:91)
  spare_id VARCHAR(64) NOT NULL,
  rest_id VARCHAR(64), chain_id VARCHAR(64), device_no VARCHAR(16),
  spare_price DECIMAL(12,2),
  user_id VARCHAR(64), login_username VARCHAR(64), name VARCHAR(64),
  is_close_shop INT DEFAULT 0,                            -- 0 = shop open record
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (spare_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_shift_record (
  shift_id VARCHAR(64) NOT NULL,
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  user_id VARCHAR(64), login_username VARCHAR(64), name VARCHAR(64),
  last_shift_time DATETIME,                               -- sent raw (not re-formatted) by combineXML (SynDataToService.cs:138)
  spare_price DECIMAL(12,2),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (shift_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_shift_income_detail (
  sid_id VARCHAR(64) NOT NULL, shift_id VARCHAR(64) NOT NULL,   -- both flagged isPrimaryKey in the model
  cpt_id VARCHAR(64), payment_type VARCHAR(4), cpt_name VARCHAR(64),
  carrying_money DECIMAL(12,2), stocktaking_money DECIMAL(12,2), overflow_money DECIMAL(12,2),   -- attr:Float (money)
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (sid_id, shift_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_rest_sys_log (
  rsl_id VARCHAR(64) NOT NULL,
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  action_type VARCHAR(8), content VARCHAR(255), user_id VARCHAR(64), user_name VARCHAR(64), notes VARCHAR(1000),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (rsl_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_update_record (        -- software upgrade history
  update_id VARCHAR(64) NOT NULL,
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  current_version VARCHAR(16), latest_version VARCHAR(16),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (update_id)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS norralin_call_log (             -- caller-id log; grid columns named like these (FrmCallLog.cs:158-161)
  ccl_id VARCHAR(64) NOT NULL,
  call_time DATETIME, contact_person VARCHAR(64), contact_tel VARCHAR(32), last_address VARCHAR(500),
  chain_id VARCHAR(64), rest_id VARCHAR(64), device_no VARCHAR(16),
  create_time DATETIME, create_by VARCHAR(64), update_time DATETIME, update_by VARCHAR(64),
  version INT DEFAULT 0, delete_flag INT DEFAULT 0,
  PRIMARY KEY (ccl_id)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------- sync queue
CREATE TABLE IF NOT EXISTS cm_transaction (                -- change log uploaded to the cloud (CmTransaction_DAL.cs)
  id          BIGINT NOT NULL AUTO_INCREMENT,             -- numeric: max(id), "id>maxid", paging by limit
  chain_id    VARCHAR(64), rest_id VARCHAR(64),
  device_no   VARCHAR(16),
  nop         VARCHAR(10) NOT NULL,                       -- 'insert' | 'update' | 'delete'
  ntable      VARCHAR(64) NOT NULL,
  nid_key     VARCHAR(64) NOT NULL,                       -- key column name, e.g. 'bill_id'
  nid_value   VARCHAR(64) NOT NULL,
  ncontent    LONGTEXT,                                   -- XML built by SynDataToService.combineXML
  status      CHAR(1) NOT NULL DEFAULT '0',               -- '0' pending, '1' uploaded
  create_time DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (id), KEY ix_pending (status, create_time), KEY ix_row (ntable, nid_key, nid_value, nop)
) ENGINE=InnoDB;

-- =====================================================================================
-- TRIGGERS: the database itself writes the change log cm_transaction:
--   * NorralinUpdateRecord_DAL.Add inserts with no GetTriggerSql, yet frmStartPage.cs:498-508 immediately uploads
--     ntable 'norralin_update_record' from cm_transaction;
--   * frmCloudData.cs:522-525 deletes nop='insert' rows right after inserting printer/scale/call-no settings;
--   * CmRest_DAL.cs:117-143 deletes nop='delete' rows created by its own purge of 8 tables;
--   * checkout (CheckOut_Bll.cs) writes bills/dishes/payments without GetTriggerSql, but bills must reach the cloud.
-- Tables whose code already calls GetTriggerSql (norralin_shift_income_detail, cm_local_trade_order insert/update,
-- norralin_printing_production_line, norralin_call_log) get no insert/update trigger here to avoid duplicate entries.
-- =====================================================================================
CREATE TRIGGER trg_norralin_bill_ai AFTER INSERT ON norralin_bill FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_bill','bill_id',NEW.bill_id);
CREATE TRIGGER trg_norralin_bill_au AFTER UPDATE ON norralin_bill FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'update','norralin_bill','bill_id',NEW.bill_id);
CREATE TRIGGER trg_norralin_bill_ad AFTER DELETE ON norralin_bill FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (OLD.chain_id,OLD.rest_id,OLD.device_no,'delete','norralin_bill','bill_id',OLD.bill_id);
CREATE TRIGGER trg_norralin_bill_dishes_ai AFTER INSERT ON norralin_bill_dishes FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_bill_dishes','bd_id',NEW.bd_id);
CREATE TRIGGER trg_norralin_bill_dishes_au AFTER UPDATE ON norralin_bill_dishes FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'update','norralin_bill_dishes','bd_id',NEW.bd_id);
CREATE TRIGGER trg_norralin_bill_dishes_ad AFTER DELETE ON norralin_bill_dishes FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (OLD.chain_id,OLD.rest_id,OLD.device_no,'delete','norralin_bill_dishes','bd_id',OLD.bd_id);
CREATE TRIGGER trg_norralin_bill_payment_ai AFTER INSERT ON norralin_bill_payment FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_bill_payment','dbp_id',NEW.dbp_id);
CREATE TRIGGER trg_norralin_bill_payment_au AFTER UPDATE ON norralin_bill_payment FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'update','norralin_bill_payment','dbp_id',NEW.dbp_id);
CREATE TRIGGER trg_norralin_bill_payment_ad AFTER DELETE ON norralin_bill_payment FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (OLD.chain_id,OLD.rest_id,OLD.device_no,'delete','norralin_bill_payment','dbp_id',OLD.dbp_id);
CREATE TRIGGER trg_norralin_bill_delivery_ai AFTER INSERT ON norralin_bill_delivery FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_bill_delivery','delivery_id',NEW.delivery_id);
CREATE TRIGGER trg_norralin_bill_delivery_au AFTER UPDATE ON norralin_bill_delivery FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'update','norralin_bill_delivery','delivery_id',NEW.delivery_id);
CREATE TRIGGER trg_norralin_bill_delivery_ad AFTER DELETE ON norralin_bill_delivery FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (OLD.chain_id,OLD.rest_id,OLD.device_no,'delete','norralin_bill_delivery','delivery_id',OLD.delivery_id);
CREATE TRIGGER trg_norralin_bill_cancel_ai AFTER INSERT ON norralin_bill_cancel FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_bill_cancel','cbc_id',NEW.cbc_id);
CREATE TRIGGER trg_norralin_spare_cash_ai AFTER INSERT ON norralin_spare_cash FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_spare_cash','spare_id',NEW.spare_id);
CREATE TRIGGER trg_norralin_spare_cash_au AFTER UPDATE ON norralin_spare_cash FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'update','norralin_spare_cash','spare_id',NEW.spare_id);
CREATE TRIGGER trg_norralin_spare_cash_ad AFTER DELETE ON norralin_spare_cash FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (OLD.chain_id,OLD.rest_id,OLD.device_no,'delete','norralin_spare_cash','spare_id',OLD.spare_id);
CREATE TRIGGER trg_norralin_shift_record_ai AFTER INSERT ON norralin_shift_record FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_shift_record','shift_id',NEW.shift_id);
CREATE TRIGGER trg_norralin_shift_record_ad AFTER DELETE ON norralin_shift_record FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (OLD.chain_id,OLD.rest_id,OLD.device_no,'delete','norralin_shift_record','shift_id',OLD.shift_id);
CREATE TRIGGER trg_norralin_rest_sys_log_ai AFTER INSERT ON norralin_rest_sys_log FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_rest_sys_log','rsl_id',NEW.rsl_id);
CREATE TRIGGER trg_norralin_rest_sys_log_ad AFTER DELETE ON norralin_rest_sys_log FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (OLD.chain_id,OLD.rest_id,OLD.device_no,'delete','norralin_rest_sys_log','rsl_id',OLD.rsl_id);
CREATE TRIGGER trg_norralin_update_record_ai AFTER INSERT ON norralin_update_record FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_update_record','update_id',NEW.update_id);
CREATE TRIGGER trg_cm_local_trade_order_ad AFTER DELETE ON cm_local_trade_order FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (OLD.chain_id,OLD.rest_id,OLD.device_no,'delete','cm_local_trade_order','lto_id',OLD.lto_id);
CREATE TRIGGER trg_norralin_printer_setting_ai AFTER INSERT ON norralin_printer_setting FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_printer_setting','printer_id',NEW.printer_id);
CREATE TRIGGER trg_norralin_printer_setting_au AFTER UPDATE ON norralin_printer_setting FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'update','norralin_printer_setting','printer_id',NEW.printer_id);
CREATE TRIGGER trg_norralin_printer_setting_ad AFTER DELETE ON norralin_printer_setting FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (OLD.chain_id,OLD.rest_id,OLD.device_no,'delete','norralin_printer_setting','printer_id',OLD.printer_id);
CREATE TRIGGER trg_norralin_scale_setting_ai AFTER INSERT ON norralin_scale_setting FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_scale_setting','scale_id',NEW.scale_id);
CREATE TRIGGER trg_norralin_scale_setting_au AFTER UPDATE ON norralin_scale_setting FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'update','norralin_scale_setting','scale_id',NEW.scale_id);
CREATE TRIGGER trg_norralin_call_no_setting_ai AFTER INSERT ON norralin_call_no_setting FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'insert','norralin_call_no_setting','cns_id',NEW.cns_id);
CREATE TRIGGER trg_norralin_call_no_setting_au AFTER UPDATE ON norralin_call_no_setting FOR EACH ROW INSERT INTO cm_transaction(chain_id,rest_id,device_no,nop,ntable,nid_key,nid_value) VALUES (NEW.chain_id,NEW.rest_id,NEW.device_no,'update','norralin_call_no_setting','cns_id',NEW.cns_id);
-- print template tables: whether they were logged is unknown (cloud download does NOT clean their echo rows) -> no trigger.

